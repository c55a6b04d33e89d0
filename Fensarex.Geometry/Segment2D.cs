/*
 * Represents a directed segment from a source point to a target point and answers length,
 * containment, distance, nearest-point and intersection queries about it. Containment and
 * intersection use the infinite Line2D from GetLine, then keep a result only if it lies inside the
 * box spanned by the two endpoints. A segment whose source equals its target is degenerate. For
 * such a segment the typed intersection queries return null, and distance queries fall back to its
 * single point. GetDirection, GetLine and every member that calls them throw
 * InvalidOperationException.
 */
using Fensarex.Util;
using System;

namespace Fensarex.Geometry
{
    public class Segment2D : ICurve2D
    {
        /// <summary>
        /// No member reassigns the endpoints, so operations such as GetInverse, Transform and
        /// GetParallel return new segments.
        /// </summary>
        private Point2D _source;
        private Point2D _target;

        public Segment2D(Point2D s, Point2D t)
        {
            this._source = s;
            this._target = t;
        }

        /// <summary>
        /// A degenerate segment yields one vertex, so callers never get the same point twice.
        /// </summary>
        public Point2D[] GetVertices()
        {
            if (this.IsDegenerate)
            {
                return new Point2D[] { this._source };
            }
            return new Point2D[] { this._source, this._target };
        }

        public Point2D Source
        {  
            get
            {
                return (this._source);
            }
        }

        public Point2D Target
        {  
            get
            {
                return (this._target);
            }
        }

        /// <summary>
        /// Only the parity of index matters: 0 and 2 give the source, and 1 and 3 give the target.
        /// -1 also gives the target, because -1 % 2 is -1 in C#.
        /// </summary>
        public Point2D GetVertex(int index)
        {
            if (index % 2 == 0)
            {
                return (this._source);
            }
            else
            {
                return (this._target);
            }
        }

        public Direction2D GetDirection()
        {
            if (this.IsDegenerate)
            {
                throw new InvalidOperationException("IsDegenerate");
            }
            // The vector runs from source to target, so the inverse segment has the opposite
            // direction.
            return new Direction2D(this._target - this._source);
        }

        public Line2D GetLine()
        {
            if (this.IsDegenerate)
            {
                throw new InvalidOperationException("IsDegenerate");
            }
            return new Line2D(this);
        }

        public Segment2D GetInverse()
        {
            return new Segment2D(this._target, this._source);
        }

        public Segment2D Transform(Transformation2D t)
        {
            return new Segment2D(this.Source.Transform(t), this.Target.Transform(t));
        }

        /// <summary>
        /// Both endpoints move by the same offset, the orthogonal of the direction scaled by
        /// distance, so the copy keeps its length. A negative distance moves it the other way, and
        /// a degenerate segment throws through GetDirection.
        /// </summary>
        public Segment2D GetParallel(double distance)
        {
            Vector2D v = new Vector2D(this.GetDirection().GetOrthogonal());
            v *= distance;
            return new Segment2D(this._source + v, this._target + v);
        }

        public double GetLength()
        {
            return (this._target - this._source).GetLength();
        }

        public double GetSquaredLength()
        {
            return (this._target - this._source).GetSquaredLength();
        }

        public bool IsDegenerate
        {
            get
            {
                return this._source == this._target;
            }
        }

        public bool IsHorizontal
        {
            get
            {
                return this.GetLine().IsHorizontal;
            }
        }

        public bool IsVertical
        {
            get
            {
                return this.GetLine().IsVertical;
            }
        }

        /// <summary>
        /// A point on the supporting line that also lies in the endpoint box lies between the
        /// endpoints. A degenerate segment throws here through GetLine.
        /// </summary>
        public bool Contains(Point2D p)
        {
            return
                this.GetLine().Contains(p) &&
                this.GetBoundingBox().Contains(p);
        }

        public bool Intersects(Line2D line)
        {
            return (this.GetIntersection(line) != null);
        }

        public bool Intersects(Segment2D s)
        {
            return (this.GetIntersection(s) != null);
        }

        public Point2D GetIntersection(Line2D line)
        {
            if (this.IsDegenerate)
            {
                return null;
            }
            else
            {
                Point2D p = this.GetLine().GetIntersection(line);
                if (p == null)
                {
                    return null;
                }
                // Clips the hit on the infinite supporting line to this segment's extent.
                if (!this.GetBoundingBox().Contains(p))
                {
                    return null;
                }
                return p;
            }
        }

        public Point2D GetIntersection(Segment2D s)
        {
            // The box overlap test runs first and rejects far-apart segments before any line is
            // built.
            BoundingBox2D b1 = this.GetBoundingBox();
            BoundingBox2D b2 = s.GetBoundingBox();
            if (!b1.Intersects(b2))
            {
                return null;
            }

            if (this.IsDegenerate || s.IsDegenerate)
            {
                return null;
            }

            // s.GetIntersection already clips the hit to s's box, and the later b1 check clips it
            // to this segment's box, so a returned point lies within both boxes.
            Point2D p = s.GetIntersection(this.GetLine());
            if (p == null)
            {
                return null;
            }
            if (!b1.Contains(p))
            {
                return null;
            }
            return p;
        }

        #region GetNearestPoint

        /// <summary>
        /// The orthogonal lines through the source and through the target classify p. That
        /// classification picks one of three measures: distance to the source, distance to the
        /// target, or perpendicular distance to the supporting line.
        /// </summary>
        public double GetDistance(Point2D p)
        {
            if (this.IsDegenerate)
            {
                return p.GetDistance(this._source);
            }

            Line2D baseLine = this.GetLine();
            if (baseLine.GetOrthogonal(this._source).Classify(p) != Side.Negative)
            {
                return p.GetDistance(this._source);
            }
            else if (baseLine.GetOrthogonal(this._target).Classify(p) != Side.In)
            {
                return p.GetDistance(this._target);
            }
            else
            {
                return baseLine.GetDistance(p);
            }
        }

        /// <summary>
        /// Uses the same tests and branch order as GetDistance and returns the point that method
        /// measures to.
        /// </summary>
        public Point2D GetNearestPoint(Point2D p)
        {
            if (this.IsDegenerate)
            {
                return this._source;
            }

            Line2D baseLine = this.GetLine();
            if (baseLine.GetOrthogonal(this._source).Classify(p) != Side.Negative)
            {
                return this._source;
            }
            else if (baseLine.GetOrthogonal(this._target).Classify(p) != Side.In)
            {
                return this._target;
            }
            else
            {
                return baseLine.GetProjection(p);
            }
        }

        #endregion GetNearestPoint

        public BoundingBox2D GetBoundingBox()
        {
            return new BoundingBox2D(this._source, this._target);
        }

        /// <summary>
        /// The null checks must come before s1.Equals, which reads the fields of its argument.
        /// </summary>
        public static bool operator ==(Segment2D s1, Segment2D s2)
        {
            if (Object.ReferenceEquals(s1, null) &&
                Object.ReferenceEquals(s2, null))
            {
                return true;
            }

            if (Object.ReferenceEquals(s1, null) ||
                Object.ReferenceEquals(s2, null))
            {
                return false;
            }

            return s1.Equals(s2);
        }

        public static bool operator !=(Segment2D s1, Segment2D s2)
        {
            return !(s1 == s2);
        }

        /// <summary>
        /// Endpoints are compared in order, so (a, b) and (b, a) are unequal.
        /// </summary>
        private bool Equals(Segment2D s)
        {
            return
                (this._source == s._source) &&
                (this._target == s._target);
        }

        public override bool Equals(Object o)
        {
            if (Object.ReferenceEquals(o, null) || this.GetType() != o.GetType())
            {
                return false;
            }
            return this.Equals((Segment2D)o);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return StringTool.Format(
                "Segment2D({0:G6}, {1:G6})",
                this._source, this._target);
        }

        /// <summary>
        /// Dispatches on the runtime type of curve. A Segment2D or Line2D gets the matching typed
        /// intersection, wrapped as a one-element array. Any other curve, or a miss, gives an empty
        /// array instead of null.
        /// </summary>
        Point2D[] ICurve2D.GetIntersection(ICurve2D curve)
        {
            Segment2D s = curve as Segment2D;
            if (s != null)
            {
                Point2D p = this.GetIntersection(s);
                if (p != null)
                {
                    return new Point2D[] { p };
                }
            }
            Line2D l = curve as Line2D;
            if (l != null)
            {
                Point2D p = this.GetIntersection(l);
                if (p != null)
                {
                    return new Point2D[] { p };
                }
            }
            return new Point2D[0];
        }
    }
}
