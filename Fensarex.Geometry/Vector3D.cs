/*
 * An immutable 3D vector with componentwise arithmetic, dot and cross products, and length
 * queries. Equality, zero tests and conversion to a Direction3D all use one squared-distance
 * tolerance, Eps.SquaredDistance. That tolerance is compared against squared lengths, so no square
 * root is taken on those paths. Every operator and transformation returns a new Vector3D, and the
 * fields are set only by the constructor.
 */
namespace Fensarex.Geometry
{
    using System;
    using Fensarex.Util;

    /// <summary>
    /// 3D vector (difference of points); compares tolerantly, like Point3D.
    /// </summary>
    public class Vector3D : Immutable
    {
        public static readonly Vector3D Zero = new Vector3D(0, 0, 0);

        public Vector3D(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        /// <summary>
        /// Each component is to minus from: from (1, 2, 3) to (4, 6, 3) gives (3, 4, 0).
        /// </summary>
        public Vector3D(Point3D from, Point3D to)
            : this(to.X - from.X, to.Y - from.Y, to.Z - from.Z)
        {
        }

        public Vector3D(Direction3D d)
            : this(d.DX, d.DY, d.DZ)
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

        public double Z
        {
            get
            {
                return _z;
            }
        }

        public double this[int index]
        {
            get
            {
                // The index wraps modulo 3, so 3 reads X and 4 reads Y. A negative index keeps its
                // sign in C#, so -1 leaves -1, matches no case and falls through to the return of
                // 0.
                switch (index % 3)
                {
                    case 0:
                        return _x;
                    case 1:
                        return _y;
                    case 2:
                        return _z;
                }
                return 0;
            }
        }

        public static Vector3D operator +(Vector3D v1, Vector3D v2)
        {
            return new Vector3D(v1._x + v2._x, v1._y + v2._y, v1._z + v2._z);
        }

        public static Vector3D operator -(Vector3D v1, Vector3D v2)
        {
            return new Vector3D(v1._x - v2._x, v1._y - v2._y, v1._z - v2._z);
        }

        public static Vector3D operator -(Vector3D v)
        {
            return new Vector3D(-v._x, -v._y, -v._z);
        }

        public static Vector3D operator *(Vector3D v, double scalar)
        {
            return new Vector3D(v._x * scalar, v._y * scalar, v._z * scalar);
        }

        public static Vector3D operator /(Vector3D v, double scalar)
        {
            // Division uses IEEE doubles and does not throw: a zero scalar gives infinities, or
            // NaN for a zero component.
            return new Vector3D(v._x / scalar, v._y / scalar, v._z / scalar);
        }

        public double Dot(Vector3D v)
        {
            return _x * v._x + _y * v._y + _z * v._z;
        }

        /// <summary>
        /// Right-handed: X cross Y gives Z.
        /// </summary>
        public Vector3D Cross(Vector3D v)
        {
            // The order of the operands matters: (0, 1, 0) cross (1, 0, 0) gives (1*0 - 0*0, 0*1 -
            // 0*0, 0*0 - 1*1) = (0, 0, -1).
            return new Vector3D(_y * v._z - _z * v._y, _z * v._x - _x * v._z, _x * v._y - _y * v._x);
        }

        public double GetLength()
        {
            return Math.Sqrt(GetSquaredLength());
        }

        public double GetSquaredLength()
        {
            // There is no square root here, so IsZero and Equals can compare directly against the
            // squared tolerance.
            return _x * _x + _y * _y + _z * _z;
        }

        public bool IsZero()
        {
            return GetSquaredLength() <= Eps.SquaredDistance;
        }

        public Direction3D GetDirection()
        {
            // The same tolerance as IsZero is applied, so a vector whose length is only rounding
            // noise raises InvalidOperationException before it reaches Direction3D.
            if (IsZero()) throw new InvalidOperationException("IsZero");
            return new Direction3D(this);
        }

        public Vector3D Transform(Transformation3D t)
        {
            return t.Transform(this);
        }

        public override bool Equals(object o)
        {
            var v = o as Vector3D;
            if (v == null) return false;
            // Two vectors are equal when their difference lies within the tolerance. As a result a
            // ≈ b and b ≈ c do not imply a ≈ c. Any object that is not a Vector3D, null included,
            // compares unequal.
            return (this - v).GetSquaredLength() <= Eps.SquaredDistance;
        }

        public override int GetHashCode()
        {
            // Tolerant equality forbids a value-based hash; all vectors share one bucket.
            return 0;
        }

        public override string ToString()
        {
            // Each component is printed with G6, which keeps six significant digits.
            return StringTool.Format("Vector3D({0:G6}, {1:G6}, {2:G6})", _x, _y, _z);
        }

        /// <summary>
        /// The components are written only in the constructor.
        /// </summary>
        private double _x;
        private double _y;
        private double _z;
    }
}
