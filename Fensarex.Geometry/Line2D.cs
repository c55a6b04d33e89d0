/*
 * Represents an oriented 2D line in the implicit form a*x + b*y + c = 0. The constructors that go
 * through Initialize scale (a, b) to unit length, so the signed distance of a point is a*x + b*y +
 * c. The direction is (b, -a), and points with positive signed distance lie to the left of that
 * direction and classify as `In`. Projection, intersection, clipping and equality all work from
 * these three coefficients, and `Clip` picks a vertical, horizontal or diagonal strategy based on
 * which coefficient is near zero.
 */
namespace Fensarex.Geometry
{
    using System;
    using System.Collections;
    using Fensarex.Util;

    public class Line2D : ICurve2D
    {
        private double _a;
        private double _b;
        private double _c;

        public Line2D(double a, double b, double c)
		{
			Initialize(a, b, c);
		}

		public Line2D(Point2D p1, Point2D p2)
		{
			Initialize(p1, p2);
		}

		public Line2D(Segment2D s)
		{
			Initialize(s.Source, s.Target);
		}

		/// <summary>
		/// Takes the coefficients straight from d without rescaling, so (a, b) is exactly as long
		/// as d. The direction (b, -a) then reproduces d, and c puts p on the line.
		/// </summary>
		public Line2D(Point2D p, Direction2D d)
		{
			_a = -d.DY;
			_b =  d.DX;
			_c = p.X * d.DY - p.Y * d.DX;
		}

		public double A
		{
			get
			{
				return _a;
			}
		}

		public double B
		{
			get
			{
				return _b;
			}
		}

		public double C
		{
			get
			{
				return _c;
			}
		}

		public Point2D GetPoint()
		{
			return GetPoint(0);
		}

		/// <summary>
		/// Returns the point at parameter i along the direction (b, -a), measured from a base point
		/// on the line. That base point has y = 1 when a is not near zero, or x = 1 when it is,
		/// which avoids dividing by a near-zero coefficient. Substituting either branch into a*x +
		/// b*y + c gives 0.
		/// </summary>
		public Point2D GetPoint(int i)
		{
			double x, y;
			if (!Eps.IsZero(_a, Eps.Direction))
			{
				x = (-_b - _c) / _a + i * _b;
				y = 1 - i * _a;
			}
			else
			{
				x = 1 + i * _b;
				y = -(_a + _c) / _b - i * _a;
			}
			return new Point2D(x, y);
		}

		/// <summary>
		/// The general case solves for the foot of the perpendicular using the ratios a/b and b/a,
		/// so it is only reached when neither coefficient is near zero. The horizontal and vertical
		/// cases handle the other situations directly.
		/// </summary>
		public Point2D GetProjection(Point2D p)
		{
			double x, y;
			if (IsHorizontal)
			{
				x = p.X;
				y = -_c / _b;
			}
			else if (IsVertical)
			{
				x = -_c / _a;
				y = p.Y;
			}
			else
			{
				double m = _a / _b;
				double n = _b / _a;
				double k = _c / _a;
				y = (-p.X + m * p.Y - k) / (n + m);
				x = -n * y - k;
			}
			return new Point2D(x, y);
		}

		public bool Intersects(Line2D line)
		{
			return !Eps.IsZero(_a * line._b - line._a * _b, Eps.Direction);
		}

		/// <summary>
		/// Uses Cramer's rule and returns null for parallel lines. For example, x = 2, given as (1,
		/// 0, -2), and y = 3, given as (0, 1, -3), give d = 1, x = 0*(-3) - 1*(-2) = 2 and y =
		/// 0*(-2) - 1*(-3) = 3, so the result is (2, 3).
		/// </summary>
		public Point2D GetIntersection(Line2D line)
		{
			double d = _a * line._b - line._a * _b;
			if (Eps.IsZero(d, Eps.Direction)) return null;
			double x = _b * line._c - line._b * _c;
			double y = line._a * _c - _a * line._c;
			return new Point2D(x / d, y / d);
		}

		public double XAtY(double y)
		{
			if (IsHorizontal) throw new InvalidOperationException("IsHorizontal");
			return (-_b * y - _c) / _a;
		}

		public double YAtX(double x)
		{
			if (IsVertical) throw new InvalidOperationException("IsVertical");
			return (-_a * x - _c) / _b;
		}

		public bool IsHorizontal
		{
			get
			{
				return Eps.IsZero(_a, Eps.Direction);
			}
		}

		public bool IsVertical
		{
			get
			{
				return Eps.IsZero(_b, Eps.Direction);
			}
		}

		/// <summary>
		/// With p1 = (0, 0) and p2 = (1, 0), the line is (0, 1, 0), so the point (0, 1) has a
		/// signed distance of 1 and classifies as `In`, on the left of p1→p2.
		/// </summary>
		public Side Classify(Point2D p)
		{
			double d = GetSignedDistance(p);
			if (Eps.IsZero(d, Eps.Distance)) return Side.On;
			if (d < 0) return Side.Negative;
			return Side.In;
		}

		public bool Contains(Point2D p)
		{
			return Classify(p) == Side.On;
		}

		public double GetDistance(Point2D p)
		{
			return Math.Abs(GetSignedDistance(p));
		}

		public double GetSignedDistance(Point2D p)
		{
			return _a * p.X + _b * p.Y + _c;
		}

		public Direction2D GetDirection()
		{
			return new Direction2D(_b, -_a, true);
		}

		public Line2D GetInverse()
		{
			return new Line2D(-_a, -_b, -_c);
		}
    
		/// <summary>
		/// The new normal is (-b, a), which is the old direction rotated, and c is chosen so that
		/// -b*p.X + a*p.Y + c = 0, which puts p on the result.
		/// </summary>
		public Line2D GetOrthogonal(Point2D p)
		{
			double a = -_b;
			double b =  _a;
			double c = _b * p.X - _a * p.Y;
			return new Line2D(a, b, c);
		}

		public Line2D Transform(Transformation2D t)
		{
			return new Line2D(GetPoint(0).Transform(t), GetDirection().Transform(t));
		}

		/// <summary>
		/// Lowering c moves the line by `distance` toward the positive (`In`) side, because points
		/// of the old line have signed distance `distance` relative to the new one. This holds when
		/// (a, b) has unit length.
		/// </summary>
		public Line2D GetParallel(double distance)
		{
			return new Line2D(_a, _b, _c - distance);
		}

		/// <summary>
		/// Returns null when the line's x lies outside the box. Otherwise the segment runs from the
		/// bottom to the top of the box, or the reverse, so that it follows the line's direction.
		/// </summary>
		private Segment2D ClipVerticalLine(BoundingBox2D box)
		{
			var p = GetPoint();
			if (p.X < box.Min.X || p.X > box.Max.X) return null;
			bool posY = GetDirection().Equals(Direction2D.Y); 
			double bottom = posY ? box.Min.Y : box.Max.Y;
			double   top = posY ? box.Max.Y : box.Min.Y;
			return new Segment2D(new Point2D(p.X, bottom), new Point2D(p.X, top));
		}

		private Segment2D ClipHorizontalLine(BoundingBox2D box)
		{
			var p = GetPoint();
			if (p.Y < box.Min.Y || p.Y > box.Max.Y) return null;
			bool posX = GetDirection().Equals(Direction2D.X); 
			double left  = posX ? box.Min.X : box.Max.X;
			double right = posX ? box.Max.X : box.Min.X;
			return new Segment2D(new Point2D(left, p.Y), new Point2D(right, p.Y));
		}

		/// <summary>
		/// Collects the distinct points where the line meets the box edges; ArrayList.Contains uses
		/// the tolerant Point2D Equals, so a corner hit by two edges counts once. A single point
		/// means the line touches a corner, and the result is a zero-length segment. Two points are
		/// ordered along the line direction by their signed distance to the perpendicular line,
		/// whose normal points against the direction. Any other count gives null.
		/// </summary>
		private Segment2D ClipDiagonalLine(BoundingBox2D box)
		{
			var v = new ArrayList();
			for (int i = 0; i < 4; i++)
			{
				var s = new Segment2D(box.GetVertex(i), box.GetVertex(i + 1));
				var p = s.GetIntersection(this);
				if (p != null && !v.Contains(p)) v.Add(p);
			}
			if (v.Count == 1) return new Segment2D((Point2D) v[0], (Point2D) v[0]);
			if (v.Count == 2)
			{
				var l = GetOrthogonal(GetPoint());
				var p1 = (Point2D) v[0];
				var p2 = (Point2D) v[1];
				double d1 = l.GetSignedDistance(p1);
				double d2 = l.GetSignedDistance(p2);
				if (d1 > d2) return new Segment2D(p1, p2);
				return new Segment2D(p2, p1);
			}
			return null;
		}

		/// <summary>
		/// An empty box gives null. Vertical lines are checked first, so a line with both
		/// coefficients near zero never reaches the diagonal path.
		/// </summary>
		public Segment2D Clip(BoundingBox2D box)
		{
			if (box.IsEmpty) return null;
			if (IsVertical) return ClipVerticalLine(box);
			if (IsHorizontal) return ClipHorizontalLine(box);
			return ClipDiagonalLine(box);
		}

		/// <summary>
		/// Scales all three coefficients by 1/|(a, b)|, so the line is unchanged but the signed
		/// distance becomes a true Euclidean distance. For example, (3, 4, 10) becomes (0.6, 0.8,
		/// 2). A near-zero normal throws.
		/// </summary>
		private void Initialize(double a, double b, double c)
		{
			double length = new Vector2D(a, b).GetLength();
			if (Eps.IsZero(length, Eps.Distance)) throw new ArgumentException("IsZero(new Vector2D(a, b).GetLength(), Eps.Distance)");
			double k = 1.0 / length;
			_a = a * k;
			_b = b * k;
			_c = c * k;
		}
    
		/// <summary>
		/// The normal (y1 - y2, x2 - x1) makes the direction (b, -a) point from p1 toward p2. For
		/// example, (0, 0) to (1, 0) gives (0, 1, 0) with direction +X.
		/// </summary>
		private void Initialize(Point2D p1, Point2D p2)
		{
			double a = p1.Y - p2.Y;
			double b = p2.X - p1.X;
			double c = -p1.X * a - p1.Y * b;
			Initialize(a, b, c);
		}

		public override string ToString()
		{
			return StringTool.Format("Line2D({0}, {1})", GetProjection(Point2D.Origin), GetDirection());
		}

		public static bool operator ==(Line2D ln1, Line2D ln2)
		{
			if (((object)ln1 == null) && ((object)ln2 == null)) return true;
			if (((object)ln1 == null) || ((object)ln2 == null)) return false;
			return ln1.Equals(ln2);
		}

		public static bool operator !=(Line2D ln1, Line2D ln2)
		{
			return !(ln1 == ln2);
		}

		/// <summary>
		/// Requires a matching unit normal and a matching c, so the same line with opposite
		/// orientation compares unequal.
		/// </summary>
		private bool Equals(Line2D ln)
		{
			double a = _a - ln._a;
			double b = _b - ln._b;
			return Eps.IsZero(a * a + b * b, Eps.SquaredDirection) && Eps.Equals(_c, ln._c, Eps.Distance);
		}

		public override bool Equals(object o)
		{
			if (GetType() != o.GetType()) return false;
			return Equals((Line2D) o);
		}

		public override int GetHashCode()
		{
			return 0;
		}

        /// <summary>
        /// Segments handle their own intersection with a line, so the call is delegated to them.
        /// Lines give one point, or an empty array when they are parallel, and any other curve type
        /// throws.
        /// </summary>
        Point2D[] ICurve2D.GetIntersection(ICurve2D curve)
        {
            if (curve as Segment2D != null)
                return curve.GetIntersection(this);
            var l = curve as Line2D;
            if (l != null)
            {
                var ip = GetIntersection(l);
                if (ip != null) return new Point2D[] {ip};
                return new Point2D[0];
            }
            throw new ArgumentException("curve type not supported");
        }

        public Point2D[] GetVertices()
        {
            return new Point2D[0];
        }

        public Point2D GetNearestPoint(Point2D p)
        {
            return GetProjection(p);
        }
    }
}
