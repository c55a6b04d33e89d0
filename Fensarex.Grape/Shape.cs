/*
 * Two-dimensional shapes used for drawing, hit testing and snapping, each optionally tied to the
 * entity it displays. AbstractShape picks a draw style from its own style and its entity's status,
 * then calls the subclass's Draw with that explicit style. Subclasses supply the geometry for
 * bounding boxes, distances, transforms, clones and snap curves. CompositeShape holds child shapes
 * and forwards these operations to them. It also pushes Style and Entity changes down to its
 * children and finds the child nearest a point or those inside a box. Snap curves from these
 * shapes feed PointFinder when the constrainer snaps.
 */
using Fensarex.Geometry;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fensarex.Grape
{
    /// <summary>
    /// Implements common methods.
    /// </summary>
    public abstract class AbstractShape : IShape
    {
        IEntity _entity;

        /// <summary>
        /// Draws with a style that has already been chosen; only CompositeShape consults the
        /// filter, and the leaf shapes ignore it.
        /// </summary>
        public abstract void Draw(IDisplay display, DrawStyle style, ShapePredicate filter);

        DrawStyle _style = DrawStyle.Normal;

        public AbstractShape(IEntity entity, DrawStyle style)
        {
            _entity = entity;
            _style = style;
        }

        /// <summary>
        /// Preselected style takes precedence over entity status. Otherwise a selected entity draws
        /// as Selected and a normal one draws with this shape's style. Any other status draws
        /// nothing.
        /// </summary>
        public virtual void Draw(IDisplay display)
        {
            if (_style == DrawStyle.Preselected)
            {
                Draw(display, DrawStyle.Preselected, null);
            }
            else if (this.Status == DrawStatus.Selected)
            {
                Draw(display, DrawStyle.Selected, null);
            }
            else if (this.Status == DrawStatus.Normal)
            {
                Draw(display, _style, null);
            }
        }

        /// <summary>
        /// Chooses the style the same way as Draw(display) and passes the filter on to the styled
        /// Draw.
        /// </summary>
        public virtual void Draw(IDisplay display, ShapePredicate filter)
        {
            if (_style == DrawStyle.Preselected)
            {
                Draw(display, DrawStyle.Preselected, filter);
            }
            else if (this.Status == DrawStatus.Selected)
            {
                Draw(display, DrawStyle.Selected, filter);
            }
            else if (this.Status == DrawStatus.Normal)
            {
                Draw(display, _style, filter);
            }
        }

        /// <summary>
        /// Status comes from the owning entity; a shape with no entity, such as a cursor or snap
        /// marker, counts as Normal.
        /// </summary>
        public virtual DrawStatus Status
        {
            get
            {
                if (this.Entity != null)
                {
                    return this.Entity.Status;
                }
                else
                {
                    return DrawStatus.Normal;
                }
            }
        }

        public virtual DrawStyle Style
        {
            get
            {
                return _style;
            }
            set
            {
                _style = value;
            }
        }

        public virtual IEntity Entity
        {
            get
            {
                return _entity;
            }
            set
            {
                _entity = value;
            }
        }

        /// <summary>
        /// The default is no snap curves. PointShape keeps this default, so points add nothing to
        /// snapping or to the end-point tie-break in FindShape.
        /// </summary>
        public virtual ICurve2D[] GetSnapCurves()
        {
            return new ICurve2D[] {};
        }

        public abstract BoundingBox2D GetBoundingBox();

        public abstract double GetDistance(Point2D point);

        public abstract void Transform(Transformation2D transformation);

        public abstract IShape Clone();
    }

    /// <summary>
    /// Represents a two-dimensional line.
    /// </summary>
    public class LineShape : AbstractShape
    {
        Segment2D _segment;

        /// <summary>
        /// Create a line shape.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="segment"></param>
        /// <param name="style"></param>
        public LineShape(IEntity entity, Segment2D segment, DrawStyle style)
            : base(entity, style)
        {
            _segment = segment;
        }

        public override void Draw(IDisplay display, DrawStyle style, ShapePredicate filter)
        {
            display.DrawLine(_segment.Source, _segment.Target, style);
        }

        public override BoundingBox2D GetBoundingBox()
        {
            return _segment.GetBoundingBox();
        }

        public override double GetDistance(Point2D point)
        {
            return _segment.GetDistance(point);
        }

        public override void Transform(Transformation2D transformation)
        {
            // Segment2D.Transform returns its result, and that result replaces the stored segment.
            _segment = _segment.Transform(transformation);
        }

        public override ICurve2D[] GetSnapCurves()
        {
            return new ICurve2D[]{_segment};
        }

        public override IShape Clone()
        {
            return new LineShape(this.Entity, _segment, this.Style);
        }
    }

    /// <summary>
    /// Represents a two-dimensional polyline.
    /// </summary>
    public class PolylineShape : AbstractShape
    {
        Point2D[] _points;

        /// <summary>
        /// Create a polyline shape.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="points"></param>
        /// <param name="style"></param>
        public PolylineShape(IEntity entity, Point2D[] points, DrawStyle style)
            : base(entity, style)
        {
            _points = points;
        }

        public override void Draw(IDisplay display, DrawStyle style, ShapePredicate filter)
        {
            // n points give n-1 lines, so a polyline with one point draws nothing.
            for (int i = 0; i < _points.Length - 1; i++)
            {
                display.DrawLine(_points[i], _points[i + 1], style);
            }
        }

        public override BoundingBox2D GetBoundingBox()
        {
            return new BoundingBox2D(_points);
        }

        /// <summary>
        /// Takes the smallest distance over all segments. Points (0,0), (10,0), (10,10) and query
        /// (5,3) give segment distances 3 and 5, so the result is 3. With one point there are no
        /// segments and the result stays double.MaxValue.
        /// </summary>
        public override double GetDistance(Point2D point)
        {
            Segment2D[] segments = GetSegments();
            double distance = double.MaxValue;

            foreach (Segment2D segment in segments)
            {
                distance = Math.Min(distance, segment.GetDistance(point));
            }
            return distance;
        }

        public override void Transform(Transformation2D transformation)
        {
            _points = Point2D.Transform(_points, transformation);
        }

        public override ICurve2D[] GetSnapCurves()
        {
            return GetSegments();
        }

        public override IShape Clone()
        {
            return new PolylineShape(this.Entity, _points, this.Style);
        }

        private Segment2D[] GetSegments()
        {
            // One segment joins each pair of consecutive points, in point order.
            Segment2D[] segments = new Segment2D[_points.Length - 1];
            for (int i = 0; i < _points.Length - 1; i++)
            {
                segments[i] = new Segment2D(_points[i], _points[i + 1]);
            }
            return segments;
        }
    }

    /// <summary>
    /// Represents a two-dimensional infinite line.
    /// </summary>
    public class InfiniteLineShape : AbstractShape
    {
        Line2D _line;

        /// <summary>
        /// Create an infinite line.
        /// </summary>
        public InfiniteLineShape(IEntity entity, Line2D line, DrawStyle style)
            : base(entity, style)
        {
            _line = line;
        }

        public override void Draw(IDisplay display, DrawStyle style, ShapePredicate filter)
        {
            // The unbounded line is cut to the display viewport; when the clip yields null,
            // nothing is drawn.
            Segment2D clippedSegment = _line.Clip(display.Viewport);
            if (clippedSegment != null)
            {
                display.DrawLine(clippedSegment.Source, clippedSegment.Target, style);
            }
        }

        public override BoundingBox2D GetBoundingBox()
        {
            // An infinite line reports an empty box, so CompositeShape.FindShapes skips it.
            return BoundingBox2D.Empty;
        }

        public override double GetDistance(Point2D point)
        {
            return _line.GetDistance(point);
        }

        public override void Transform(Transformation2D transformation)
        {
            _line = _line.Transform(transformation);
        }

        public override ICurve2D[] GetSnapCurves()
        {
            return new ICurve2D[]{_line};
        }

        public override IShape Clone()
        {
            return new InfiniteLineShape(this.Entity, _line, this.Style);
        }
    }

    /// <summary>
    /// Represents a two-dimensional point
    /// </summary>
    public class PointShape : AbstractShape
    {
        Point2D _point;

        /// <summary>
        /// Create a point.
        /// </summary>
        /// <param name="entity">Owning entity</param>
        /// <param name="p">Point location</param>
        public PointShape(IEntity entity, Point2D p, DrawStyle style)
            : base(entity, style)
        {
            _point = p;
        }

        public override void Draw(IDisplay display, DrawStyle style, ShapePredicate filter)
        {
            display.DrawPoint(_point, style);
        }

        public override BoundingBox2D GetBoundingBox()
        {
            return new BoundingBox2D(_point);
        }

        public override double GetDistance(Point2D point)
        {
            return _point.GetDistance(point);
        }

        public override void Transform(Transformation2D transformation)
        {
            _point = _point.Transform(transformation);
        }

        public override IShape Clone()
        {
            return new PointShape(this.Entity, _point, this.Style);
        }
    }

    /// <summary>
    /// Represents a composite shape.
    /// </summary>
    public class CompositeShape : AbstractShape, ICompositeShape
    {
        /// <summary>
        /// Children in insertion order; the composite itself starts with no entity and
        /// DrawStyle.None.
        /// </summary>
        ArrayList _shapes = new ArrayList();

        /// <summary>
        /// Construct a composite shape.
        /// </summary>
        public CompositeShape() : base(null, DrawStyle.None)
        {
        }

        /// <summary>
        /// Add shape to stream.
        /// </summary>
        /// <param name="shape"></param>
        public void AddShape(IShape shape)
        {
            _shapes.Add(shape);
        }

        /// <summary>
        /// Remove shape from stream.
        /// </summary>
        /// <param name="shape"></param>
        public void RemoveShape(IShape shape)
        {
            _shapes.Remove(shape);
        }

        /// <summary>
        /// Gets all child shapes
        /// </summary>
        /// <returns></returns>
        public IShape[] GetShapes()
        {
            return (IShape[])_shapes.ToArray(typeof(IShape));
        }

        /// <summary>
        /// The style argument is not used, because each direct child picks its own style through
        /// Draw(display). The filter tests direct children only, since nested children are drawn
        /// without it.
        /// </summary>
        public override void Draw(IDisplay display, DrawStyle style, ShapePredicate filter)
        {
            foreach (IShape shape in _shapes)
            {
                if (filter == null || filter(shape))
                {
                    shape.Draw(display);
                }
            }
        }

        public override BoundingBox2D GetBoundingBox()
        {
            // Starts from the empty box and adds each child's box, so a composite with no children
            // reports BoundingBox2D.Empty.
            BoundingBox2D result = BoundingBox2D.Empty;;

            foreach (IShape shape in _shapes)
            {
                result += shape.GetBoundingBox();
            }
            return result;
        }

        public override double GetDistance(Point2D point)
        {
            // With no children the distance stays double.MaxValue, which exceeds any radius
            // FindShape accepts.
            double distance = double.MaxValue;

            foreach (IShape shape in _shapes)
            {
                distance = Math.Min(distance, shape.GetDistance(point));
            }
            return distance;
        }

        public override void Transform(Transformation2D transformation)
        {
            foreach (IShape shape in _shapes)
            {
                shape.Transform(transformation);
            }
        }

        public override IShape Clone()
        {
            // Each child is cloned in turn, but the new composite itself starts with no entity and
            // DrawStyle.None rather than this one's.
            CompositeShape result = new CompositeShape();
            foreach (IShape shape in _shapes)
            {
                result.AddShape(shape.Clone());
            }
            return result;
        }

        /// <summary>
        /// Distance from the point to the nearest end point of the shape's snap curves, used as
        /// FindShape's tie-break. The finder's unlimited radius accepts any vertex, and
        /// double.MaxValue is returned when the shape has no curves or vertices.
        /// </summary>
        private double GetVertexDistance(IShape shape, Point2D point)
        {
            ICurve2D[] curves = shape.GetSnapCurves();
            if (curves == null)
            {
                return double.MaxValue;
            }
            PointFinder finder = new PointFinder(double.MaxValue);
            finder.SearchNearestEndPoint(curves, point);
            if (finder.Result == null)
            {
                return double.MaxValue;
            }
            return finder.Result.GetDistance(point);
        }

        /// <summary>
        /// Picks the child closest to point within radius, comparing distances with a tolerance of
        /// a tenth of the radius. Among children that tie within that tolerance, the one with the
        /// closer end point wins, so a click near a corner prefers the shape that ends there.
        /// Returns null when no child lies within radius.
        /// </summary>
        public IShape FindShape(Point2D point, double radius)
        {
            IShape result = null;
            double minimalDistance = double.MaxValue;
            double minimalEndPointDistance = double.MaxValue;

            // For example, a radius of 5 gives a tolerance of 0.5.
            double epsilon = radius / 10;

            foreach (IShape shape in _shapes)
            {
                double dist = shape.GetDistance(point);
                if (dist > radius)
                {
                    continue;
                }

                if (Eps.IsGreater(dist, minimalDistance, epsilon))
                {
                    continue;
                }

                double endPointDist = GetVertexDistance(shape, point);
                // A tie whose end point is farther is skipped; a tie whose end point is no farther
                // replaces the earlier pick, so later children win full ties.
                if ((Eps.Equals(dist, minimalDistance, epsilon)) && (Eps.IsGreater(endPointDist, minimalEndPointDistance, epsilon)))
                {
                    continue;
                }

                result = shape;
                minimalDistance = dist;
                minimalEndPointDistance = endPointDist;
            }
            return result;
        }

        public IShape[] FindShapes(BoundingBox2D box)
        {
            ArrayList result = new ArrayList();

            foreach (IShape shape in _shapes)
            {
                BoundingBox2D shapeBox = shape.GetBoundingBox();

                // Shapes with empty boxes, such as infinite lines, cannot be picked by area.
                if (shapeBox.IsEmpty)
                {
                    continue;
                }

                // Only children lying wholly inside box are returned, not those that merely cross
                // it.
                if (box.Contains(shapeBox))
                {
                    result.Add(shape);
                }
            }
            return (IShape[])result.ToArray(typeof(IShape));
        }

        public override DrawStyle Style
        {
            get
            {
                return base.Style;
            }
            set
            {
                base.Style = value;
                // Pushes the style down to the children. For example, EntityCreationTool.GetCursor
                // sets DrawStyle.Cursor on a composite cursor and so restyles every current child.
                // Children added later keep their own style.
                foreach (IShape shape in _shapes)
                {
                    shape.Style = value;
                }                
            }
        }

        public override IEntity Entity
        {
            get
            {
                return base.Entity;
            }
            set
            {
                base.Entity = value;
                // Ties every current child to the same entity, so the status-based style choice in
                // Draw follows that entity for all of them.
                foreach (IShape shape in _shapes)
                {
                    shape.Entity = value;
                }
            }
        }

        public override ICurve2D[] GetSnapCurves()
        {
            ArrayList result = new ArrayList();
            foreach (IShape shape in _shapes)
            {
                // Flattens the children's snap curves into one array, reaching through nested
                // composites via their own overrides.
                result.AddRange(shape.GetSnapCurves());
            }
            return (ICurve2D[])result.ToArray(typeof(ICurve2D));
        }
    }

    /// <summary>
    /// Represents a two-dimensional rectangle.
    /// </summary>
    public class RectangleShape : AbstractShape
    {
        BoundingBox2D _box;

        /// <summary>
        /// Create a rectangle shape.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="box"></param>
        /// <param name="style"></param>
        public RectangleShape(IEntity entity, BoundingBox2D box, DrawStyle style)
            : base(entity, style)
        {
            _box = box;
        }

        public override void Draw(IDisplay display, DrawStyle style, ShapePredicate filter)
        {
            display.DrawRectangle(_box.Min, _box.Max, style);
        }

        public override BoundingBox2D GetBoundingBox()
        {
            return _box;
        }

        public override double GetDistance(Point2D point)
        {
            double result = double.MaxValue;

            // Measures distance to the outline, not the area: for box (0,0)-(10,10), the centre
            // (5,5) is 5 away. The loop pairs vertex i with i+1, so the closing edge asks
            // GetVertex for index 4.
            for (int i = 0; i < 4; i++)
            {
                result = Math.Min(result, new Segment2D(_box.GetVertex(i), _box.GetVertex(i + 1)).GetDistance(point));
            }
            return result;
        }

        public override ICurve2D[] GetSnapCurves()
        {
            Point2D v0 = _box.GetVertex(0);
            Point2D v1 = _box.GetVertex(1);
            Point2D v2 = _box.GetVertex(2);
            Point2D v3 = _box.GetVertex(3);
            // The four edges are built explicitly, and the last one closes the loop from v3 back
            // to v0.
            return new ICurve2D[]{new Segment2D(v0,v1), new Segment2D(v1, v2), new Segment2D(v2, v3), new Segment2D(v3, v0)};
        }

        public override void Transform(Transformation2D transformation)
        {
            _box = _box.Transform(transformation);
        }

        public override IShape Clone()
        {
            // The clone gets a new box built from the same corners, with the same entity and
            // style.
            return new RectangleShape(this.Entity, new BoundingBox2D(_box.Min, _box.Max), this.Style);
        }
    }
}
