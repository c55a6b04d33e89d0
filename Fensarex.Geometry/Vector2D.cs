namespace Fensarex.Geometry
{
    using System;
    using Fensarex.Util;

    /// <summary>
    /// 2D vector (difference of points); compares tolerantly, like Point2D.
    /// </summary>
    public class Vector2D : Immutable
    {
        public static readonly Vector2D Zero = new Vector2D(0, 0);

        public Vector2D(double x, double y)
        {
            _x = x;
            _y = y;
        }

        /// <summary>
        /// Points (1, 1) and (4, 5) give the vector (3, 4), which has length 5.
        /// </summary>
        public Vector2D(Point2D from, Point2D to)
            : this(to.X - from.X, to.Y - from.Y)
        {
        }

        public Vector2D(Direction2D d)
            : this(d.DX, d.DY)
        {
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

        public double this[int index]
        {
            get
            {
                // Any even index gives X and any other gives Y, so 2 gives X and 3 and -1 give Y,
                // because -1 % 2 is -1 in C#.
                return ((index % 2) == 0) ? _x : _y;
            }
        }

        public static Vector2D operator +(Vector2D v1, Vector2D v2)
        {
            return new Vector2D(v1._x + v2._x, v1._y + v2._y);
        }

        public static Vector2D operator -(Vector2D v1, Vector2D v2)
        {
            return new Vector2D(v1._x - v2._x, v1._y - v2._y);
        }

        public static Vector2D operator -(Vector2D v)
        {
            return new Vector2D(-v._x, -v._y);
        }

        public static Vector2D operator *(Vector2D v, double scalar)
        {
            return new Vector2D(v._x * scalar, v._y * scalar);
        }

        public static Vector2D operator /(Vector2D v, double scalar)
        {
            // Dividing by 0 does not throw; the components become infinite or NaN.
            return new Vector2D(v._x / scalar, v._y / scalar);
        }

        public double Dot(Vector2D v)
        {
            return _x * v._x + _y * v._y;
        }

        public double GetLength()
        {
            return Math.Sqrt(GetSquaredLength());
        }

        public double GetSquaredLength()
        {
            return _x * _x + _y * _y;
        }

        public bool IsZero()
        {
            // Comparing squared values avoids a square root. For example, (3, 4) has squared
            // length 25.
            return GetSquaredLength() <= Eps.SquaredDistance;
        }

        /// <summary>
        /// Turned 90 degrees counterclockwise: (x, y) becomes (-y, x).
        /// </summary>
        public Vector2D GetOrthogonal()
        {
            return new Vector2D(-_y, _x);
        }

        public Direction2D GetDirection()
        {
            // A vector within the tolerance has no usable direction, so this throws instead of
            // dividing by almost nothing.
            if (IsZero()) throw new InvalidOperationException("IsZero");
            return new Direction2D(_x, _y);
        }

        /// <summary>
        /// Angle from +X counterclockwise in [0, 2Pi); 0 for the zero vector.
        /// </summary>
        public double GetAngle()
        {
            if (IsZero()) return 0;
            // Atan2 returns values in (-Pi, Pi], and Normalize maps them into [0, 2Pi). For
            // example, (0, -1) gives -Pi/2, which becomes 3Pi/2.
            return Angle.Normalize(Math.Atan2(_y, _x));
        }

        public Vector2D Transform(Transformation2D t)
        {
            return t.Transform(this);
        }

        public override bool Equals(object o)
        {
            var v = o as Vector2D;
            if (v == null) return false;
            // Vectors are equal when their difference lies within the distance tolerance. Null or
            // any other type, including Point2D, is never equal.
            return (this - v).GetSquaredLength() <= Eps.SquaredDistance;
        }

        public override int GetHashCode()
        {
            // Tolerant equality forbids a value-based hash; all vectors share one bucket.
            return 0;
        }

        public override string ToString()
        {
            return StringTool.Format("Vector2D({0:G6}, {1:G6})", _x, _y);
        }

        private double _x;
        private double _y;
    }
}
