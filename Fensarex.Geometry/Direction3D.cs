/*
 * Represents a unit-length direction in 3D space, normalizing the components it receives when it
 * is created. Public constructors scale any non-zero vector to length 1, while the internal
 * constructor takes components that the caller has already normalized. Equality is tolerance-based
 * (`Eps.SquaredDirection`), and every instance returns the same hash code, so directions that
 * compare equal also hash equal. The helpers build orthogonal directions, dot-product tests and
 * scaled vectors on top of the stored unit components.
 */
namespace Fensarex.Geometry
{
    using System;
    using Fensarex.Util;

    public class Direction3D
    {
        public Direction3D(double dx, double dy, double dz)
        {
            Initialize(dx, dy, dz, false);
        }

        public Direction3D(Vector3D v)
        {
            Initialize(v.X, v.Y, v.Z, false);
        }

        /// <summary>
        /// Skips normalization when `normalized` is true, so callers must pass components that
        /// already have length 1, as `operator -` does.
        /// </summary>
        internal Direction3D(double dx, double dy, double dz, bool normalized)
        {
            Initialize(dx, dy, dz, normalized);
        }

        /// <summary>
        /// The index is taken modulo 3, so 0, 3, 6 give DX and 1, 4 give DY.
        /// </summary>
        public double this[int index]
        {
            get
            {
                switch (index % 3)
                {
                    case 0:
                        return _dx;
                    case 1:
                        return _dy;
                    case 2:
                        return _dz;
                }

                return 0;
            }
        }

        public double DX
        {
            get
            {
                return _dx;
            }
        }

        public double DY
        {
            get
            {
                return _dy;
            }
        }

        public double DZ
        {
            get
            {
                return _dz;
            }
        }

        /// <summary>
        /// Negating a unit vector keeps it unit length, so the components are passed as already
        /// normalized and the square root is not computed again.
        /// </summary>
        public static Direction3D operator -(Direction3D d)
        {
            return new Direction3D(-d._dx, -d._dy, -d._dz, true);
        }

        /// <summary>
        /// Because the direction has length 1, the resulting vector has length |scalar|; for
        /// example, Z * 2.5 gives (0, 0, 2.5).
        /// </summary>
        public static Vector3D operator *(Direction3D d, double scalar)
        {
            return new Vector3D(d._dx * scalar, d._dy * scalar, d._dz * scalar);
        }

        public Direction3D Transform(Transformation3D t)
        {
            return t.Transform(this);
        }

        /// <summary>
        /// Any near-zero component means the matching axis is already perpendicular, because the
        /// dot product with that axis is exactly that component. For example, (0, 0.6, 0.8) gives
        /// X. Otherwise (-dy, dx, 0) has dot product -dx*dy + dy*dx = 0, and the constructor
        /// normalizes it.
        /// </summary>
        public Direction3D GetOrthogonal()
        {
            if (Eps.IsZero(_dx, Eps.Direction)) return new Direction3D(1, 0, 0);
            if (Eps.IsZero(_dy, Eps.Direction)) return new Direction3D(0, 1, 0);
            if (Eps.IsZero(_dz, Eps.Direction)) return new Direction3D(0, 0, 1);
            return new Direction3D(-_dy, _dx, 0);
        }

        /// <summary>
        /// Parallel or opposite directions would give a zero cross product, which the Direction3D
        /// constructor rejects, so they are refused up front. The cross product is normalized by
        /// the constructor.
        /// </summary>
        public Direction3D GetOrthogonal(Direction3D d)
        {
            if (this == d || this == -d) throw new InvalidOperationException("this == d || this != -d");
            var v = new Vector3D(this);
            var u = new Vector3D(d);
            return new Direction3D(v.Cross(u));
        }

        public Vector3D ToVector()
        {
            return new Vector3D(this);
        }

        /// <summary>
        /// Both directions have unit length, so the dot product is the cosine of the angle between
        /// them, and values below 1e-5 count as perpendicular.
        /// </summary>
        public bool IsOrthogonal(Direction3D d)
        {
            return Math.Abs(_dx * d._dx + _dy * d._dy + _dz * d._dz) < Eps.Direction;
        }

        /// <summary>
        /// When not pre-normalized, each component is multiplied by 1/length. For example, (3, 0,
        /// 4) has length 5 and becomes (0.6, 0, 0.8). A zero vector throws before any division
        /// happens.
        /// </summary>
        internal void Initialize(double dx, double dy, double dz, bool normalized)
        {
            if (normalized)
            {
                _dx = dx;
                _dy = dy;
                _dz = dz;
            }
            else
            {
                var length = new Vector3D(dx, dy, dz);
                if (length.IsZero()) throw new ArgumentException("Vector3D(dx, dy, dz).IsZero()");
                double k = 1.0 / length.GetLength();
                _dx = dx * k;
                _dy = dy * k;
                _dz = dz * k;
            }
        }

        public static bool operator ==(Direction3D d1, Direction3D d2)
        {
            if (((object)d1 == null) && ((object)d2 == null)) return true;
            if (((object)d1 == null) || ((object)d2 == null)) return false;
            return d1.Equals(d2);
        }

        public static bool operator !=(Direction3D d1, Direction3D d2)
        {
            return !(d1 == d2);
        }

        /// <summary>
        /// Compares the squared distance between the two unit vectors with `SquaredDirection`, so
        /// the tips of the vectors must be closer than 1e-5.
        /// </summary>
        private bool Equals(Direction3D d)
        {
            double dx = _dx - d._dx;
            double dy = _dy - d._dy;
            double dz = _dz - d._dz;
            return Math.Abs(dx * dx + dy * dy + dz * dz) < Eps.SquaredDirection;
        }

        public override bool Equals(object o)
        {
            if (GetType() != o.GetType()) return false;
            return Equals((Direction3D) o);
        }

        /// <summary>
        /// A constant hash keeps hashing consistent with the tolerance-based Equals, since two
        /// near-equal directions cannot be given matching distinct hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return StringTool.Format("Direction3D({0:G6}, {1:G6}, {2:G6})", _dx, _dy, _dz);
        }

        /// <summary>
        /// Axis directions go through the normalizing constructor; normalizing unit input leaves
        /// the values unchanged.
        /// </summary>
        public static readonly Direction3D X = new Direction3D(1, 0, 0);
        public static readonly Direction3D Y = new Direction3D(0, 1, 0);
        public static readonly Direction3D Z = new Direction3D(0, 0, 1);

        private double _dx;
        private double _dy;
        private double _dz;
    }
}
