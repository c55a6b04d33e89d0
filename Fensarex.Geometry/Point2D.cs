/*
 * Represents an immutable 2D point whose equality is tolerant. The `==` inherited from Immutable
 * reaches the Equals override here, so points closer than `Eps.Distance` compare equal, and the
 * hash is constant to match. It also provides vector arithmetic, transforms and a turn test for
 * three points built on `Line2D` classification.
 */
namespace Fensarex.Geometry
{
    using System;
    using Fensarex.Util;

    public class Point2D : Immutable
    {
        public static readonly Point2D Origin = new Point2D(0, 0);

        public Point2D(double x, double y)
        {
            _x = x;
            _y = y;
        }

        public static Vector2D operator -(Point2D p1, Point2D p2)
        {
            return new Vector2D(p1._x - p2._x, p1._y - p2._y);
        }

        public static Point2D operator -(Point2D p, Vector2D v)
        {
            return new Point2D(p._x - v.X, p._y - v.Y);
        }

        public static Point2D operator +(Point2D p, Vector2D v)
        {
            return new Point2D(p._x + v.X, p._y + v.Y);
        }

        /// <summary>
        /// Even indices give X and odd indices give Y.
        /// </summary>
        public double this[int index]
        {
            get
            {
                if ((index % 2) == 0)
                    return X;
                else
                    return Y;
            }
        }

        public double X
        {
            get
            {
                return _x;
            }
        }

        public double Y
        {
            get
            {
                return _y;
            }
        }

        public Point2D Transform(Transformation2D t)
        {
            return t.Transform(this);
        }

        public double GetDistance(Point2D p)
        {
            return Math.Sqrt(GetSquaredDistance(p));
        }

        public double GetSquaredDistance(Point2D p)
        {
            double dx = _x - p._x, dy = _y - p._y;
            return dx * dx + dy * dy;
        }

        /// <summary>
        /// Coincident consecutive points are reported as collinear before a Line2D is built,
        /// because that constructor rejects a zero-length normal. p3 equal to p1 lands on the line
        /// and also yields Collinear. A point on the left of p1→p2 lies on the positive side, which
        /// maps to a left turn.
        /// </summary>
        public static Orientation GetOrientation(Point2D p1, Point2D p2, Point2D p3)
        {
			if (p1 == p2 || p2 == p3) return Orientation.Collinear;
			var ln = new Line2D(p1, p2);
			switch (ln.Classify(p3))
			{
				case Side.Negative:
					return Orientation.RightTurn;
				case Side.On:
					return Orientation.Collinear;
				case Side.In:
					return Orientation.LeftTurn;
			}
			return Orientation.Collinear;
		}

        /// <summary>
        /// Any non-Point2D, including null, is unequal. Otherwise the points must be within 1e-7 of
        /// each other.
        /// </summary>
        public override bool Equals(object o)
        {
            var p1 = this;
            var p2 = o as Point2D;
            if (p2 == null) return false;
            return p1.GetSquaredDistance(p2) <= Eps.SquaredDistance;
        }

        public override int GetHashCode()
        {
            return 0;
        }

	    public override string ToString()
	    {
		    return StringTool.Format("Point2D({0:G6}, {1:G6})", _x, _y);
	    }
        
        private double _x;
        private double _y;

        public static Point2D[] Transform(Point2D[] points, Transformation2D t)
        {
            var tpoints = new Point2D[points.Length];
            for (int i = 0; i < points.Length; i++)
                tpoints[i] = points[i].Transform(t);
            return tpoints;
        }
    }
}
