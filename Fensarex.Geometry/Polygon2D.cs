/*
 * Represents a 2D polygon built from at least three vertices, with no three consecutive vertices
 * collinear when the list is read cyclically. The constructor copies the vertices into its own
 * array and validates them. Point classification uses a crossing count, checking the boundary
 * first with the `Eps.Distance` tolerance. Polygons are compared by their vertex arrays through
 * `ArrayTool.EqualsRotated`.
 */
namespace Fensarex.Geometry
{
    using System;
    using System.Collections;
    using Fensarex.Util;

    public class Polygon2D
    {
        private Point2D[] _vertices;

        public Polygon2D(params Point2D[] vertices)
            : this((ICollection) vertices)
        {
        }

        /// <summary>
        /// The vertices are copied into a new array, so later changes to the caller's collection do
        /// not affect the polygon.
        /// </summary>
        public Polygon2D(ICollection vertices)
        {
            _vertices = new Point2D[vertices.Count];
            vertices.CopyTo(_vertices, 0);
            Validate();
        }

        /// <summary>
        /// Checks each triple (i, i+1, i+2) with wrap-around, so repeated consecutive vertices and
        /// straight-through vertices are rejected. For a square this checks four triples.
        /// </summary>
        private void Validate()
        {
            int count = _vertices.Length;

            if (count < 3) throw new ArgumentException("vertices.Count < 3");

            for (int i = 0; i < count; i++)
            {
                var p1 = _vertices[i];
                var p2 = _vertices[(i + 1) % count];
                var p3 = _vertices[(i + 2) % count];
                if (Point2D.GetOrientation(p1, p2, p3) == Orientation.Collinear) throw new ArgumentException("vertices contains collinear points");
            }
        }

        public int Count
        {
            get
            {
                return _vertices.Length;
            }
        }

        public static bool operator ==(Polygon2D p1, Polygon2D p2)
        {
            if (((object)p1 == null) && ((object)p2 == null)) return true;
            if (((object)p1 == null) || ((object)p2 == null)) return false;
            return p1.Equals(p2);
        }

        public static bool operator !=(Polygon2D p1, Polygon2D p2)
        {
            return !(p1 == p2);
        }

        private bool Equals(Polygon2D p)
        {
            return ArrayTool.EqualsRotated(_vertices, p._vertices);
        }

        public override bool Equals(object o)
        {
            if (GetType() != o.GetType()) return false;
            return Equals((Polygon2D) o);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Counts how many edges cross a horizontal ray running toward +x from p; an odd count
        /// means inside. A point within tolerance of an edge returns On before the count matters.
        /// For the square (0,0), (2,0), (2,2), (0,2) and p = (1,1), only the right edge, crossing
        /// at xi = 2, lies to the right of p, so the count is 1 and the result is In. Points
        /// outside return Negative.
        /// </summary>
        public Side Classify(Point2D p)
        {
            const double e = Eps.Distance;
            double x = p.X;
            double y = p.Y;
            int count = _vertices.Length;
            int zeros = 0;
            for (int i = 0; i < count; i++)
            {
                var v1 = _vertices[i];
                var v2 = _vertices[(i + 1) % count];
                // This cheap band test, widened by e, screens edges before the exact segment
                // containment check.
                if ((System.Math.Min(v1.Y, v2.Y) - e <= y) && (y <= System.Math.Max(v1.Y, v2.Y) + e))
                {
                    if ((System.Math.Min(v1.X, v2.X) - e <= x) && (x <= System.Math.Max(v1.X, v2.X) + e))
                    {
                        if (new Segment2D(v1, v2).Contains(p)) return Side.On;
                    }
                    // The half-open test counts a vertex shared by two edges only once and skips
                    // horizontal edges, so the division below never has a zero denominator.
                    if ((v1.Y <= y) && (y < v2.Y) || (v2.Y <= y) && (y < v1.Y))
                    {
                        double xi = (v1.X - v2.X) * (y - v2.Y) / (v1.Y - v2.Y) + v2.X;
                        if (x < xi) ++zeros;
                    }
                }
            }
            if ((zeros % 2) == 1) return Side.In;
            return Side.Negative;
        }
    }
}
