/*
 * Represents an oriented plane as a unit normal n and an offset D, so that n·p + D is the signed
 * distance of p. Every constructor either receives a `Direction3D` or builds one, and when the
 * coefficients are given it divides D by the normal's length, keeping the form in sync.
 * Classification, projection and intersections all evaluate that signed distance or its
 * dot-product parts. Plane-plane intersection tries three coordinate planes in turn to find a
 * point on the shared line.
 */
namespace Fensarex.Geometry
{
    using System;
    using Fensarex.Util;

    public class Plane
    {
        public Plane(Direction3D normal, double distance)
        {
            _normal = normal;
            _distance = distance;
        }

        /// <summary>
        /// D is divided by the same length that normalizes (a, b, c). For example, (0, 0, 2, -4)
        /// becomes normal Z with D = -2, which is the plane z = 2.
        /// </summary>
        public Plane(double a, double b, double c, double d)
	    {
            _normal = new Direction3D(a, b, c);
            _distance = d / Math.Sqrt(a * a + b * b + c * c);
	    }

        /// <summary>
        /// D = -n·p makes p's signed distance zero.
        /// </summary>
        public Plane(Point3D p, Direction3D normal)
        {
            _normal = normal;
            _distance = -_normal.DX * p.X - _normal.DY * p.Y - _normal.DZ * p.Z;
        }

        /// <summary>
        /// The normal (p - r) × (q - r) follows the right-hand rule for the order p, q, r.
        /// Collinear points give a zero vector, and the Direction3D constructor throws for it.
        /// </summary>
        public Plane(Point3D p, Point3D q, Point3D r)
        {
            var d1 = p - r;
            var d2 = q - r;
            var v = new Direction3D(d1.Cross(d2));
            _normal = v;
            _distance = -_normal.DX * r.X - _normal.DY * r.Y - _normal.DZ * r.Z;
        }

        public double A
        {
            get
            {
                return _normal.DX;
            }
        }

        public double B
        {
            get
            {
                return _normal.DY;
            }
        }

        public double C
        {
            get
            {
                return _normal.DZ;
            }
        }

        public double D
        {
            get
            {
                return _distance;
            }
        }

        public Direction3D Normal
        {
            get
            {
                return _normal;
            }
        }

        /// <summary>
        /// Moves p back along the normal by its signed distance.
        /// </summary>
        public Point3D GetProjection(Point3D p)
        {
            double d = GetSignedDistance(p);
            return new Point3D(p.X - _normal.DX * d, p.Y - _normal.DY * d, p.Z - _normal.DZ * d);
        }

        /// <summary>
        /// -D*n is the point of the plane closest to the origin. For z = 2 (n = Z, D = -2) it is
        /// (0, 0, 2).
        /// </summary>
        public Point3D Point
        {
            get
            {
                return new Point3D(_normal.DX * -_distance, _normal.DY * -_distance, _normal.DZ * -_distance);
            }
        }

        public Plane GetInverse()
        {
            return new Plane(-_normal, -_distance);
        }

        /// <summary>
        /// Rebuilds the plane from a transformed point on it and a transformed normal.
        /// </summary>
        public Plane Transform(Transformation3D t)
        {
            return new Plane(Point.Transform(t), _normal.Transform(t));
        }

        /// <summary>
        /// Subtracting offset from D moves the plane by offset along its normal.
        /// </summary>
        public Plane GetParallel(double offset)
        {
            return new Plane(_normal, _distance - offset);
        }

        public Side Classify(Point3D p)
        {
            double d = GetSignedDistance(p);
            if (Eps.IsZero(d, Eps.Distance)) return Side.On;
            if (d < 0) return Side.Negative;
            return Side.In;
        }

        public bool Contains(Point3D p)
        {
            return Eps.IsZero(GetSignedDistance(p), Eps.Distance);
        }

        public double GetDistance(Point3D p)
        {
            return Math.Abs(GetSignedDistance(p));
        }

        public double GetSignedDistance(Point3D p)
        {
            return _normal.DX * p.X + _normal.DY * p.Y + _normal.DZ * p.Z + _distance;
        }

        public static readonly Plane XY = new Plane(Point3D.Origin, Direction3D.Z);
        public static readonly Plane XZ = new Plane(Point3D.Origin, Direction3D.Y);
        public static readonly Plane YZ = new Plane(Point3D.Origin, Direction3D.X);

        public bool Intersects(Line3D line)
        {
            return !_normal.IsOrthogonal(line.GetDirection());
        }

        /// <summary>
        /// An endpoint on the plane, or endpoints on different sides, count as an intersection.
        /// </summary>
        public bool Intersects(Segment3D s)
        {
            var c1 = Classify(s.Source);
            var c2 = Classify(s.Target);
            if (c1 == Side.On || c2 == Side.On) return true;
            if (c1 != c2) return true;
            return false;
        }

        /// <summary>
        /// Planes intersect unless their normals match in either orientation, so coincident planes
        /// also count as non-intersecting.
        /// </summary>
        public bool Intersects(Plane p)
        {
            return _normal != p._normal && _normal != -p._normal;
        }

        /// <summary>
        /// a is the signed distance of the line's base point and b is the cosine between the normal
        /// and the line's direction, so stepping back a/b along the direction reaches the plane.
        /// For z = 2 and the line through the origin along Z, a = -2, b = 1 and k = -2, giving (0,
        /// 0, 2). Null is returned when the line runs parallel to the plane.
        /// </summary>
        public Point3D GetIntersection(Line3D line)
        {
            var p = line.GetPoint();
            var d = line.GetDirection();
            double a = _normal.DX * p.X + _normal.DY * p.Y + _normal.DZ * p.Z + _distance;
            double b = _normal.DX * d.DX + _normal.DY * d.DY + _normal.DZ * d.DZ;
            if (Eps.IsZero(b, Eps.Direction)) return null;
            double k = a / b;
            return new Point3D(p.X - k * d.DX, p.Y - k * d.DY, p.Z - k * d.DZ);
        }
        
        /// <summary>
        /// Only tests whether the endpoints straddle the plane, then intersects the whole line
        /// through the segment.
        /// </summary>
        public Point3D GetIntersection(Segment3D s)
        {
            if (Intersects(s))
                return GetIntersection(new Line3D(s));
            return null;
        }

        /// <summary>
        /// The direction in every branch works out to n1 × n2. The point is found by setting one
        /// coordinate to zero and solving the remaining 2x2 system, trying z, then y, then x, until
        /// the determinant is not near zero. For example, x = 1 (X, -1) and y = 2 (Y, -2) give d =
        /// 1 and the point (1, 2, 0) with direction Z. Parallel planes give null.
        /// </summary>
        public Line3D GetIntersection(Plane plane)
        {
            double a1 = A, a2 = plane.A;
            double b1 = B, b2 = plane.B;
            double c1 = C, c2 = plane.C;
            double d1 = D, d2 = plane.D;
            double d = a1 * b2 - a2 * b1;
            if (!Eps.IsZero(d, Eps.Direction))
            {
                return new Line3D
                    (
	                    new Point3D
	                    (
                            (b1 * d2 - d1 * b2) / d,
                            (a2 * d1 - a1 * d2) / d,
		                    0
	                    ),
	                    new Direction3D
	                    (
                            b1 * c2 - c1 * b2,
                            a2 * c1 - a1 * c2,
                            d
	                    )
                    );
            }

            d = a1 * c2 - a2 * c1;
	        if (!Eps.IsZero(d, Eps.Direction))
            {
		        return new Line3D
            	(
            		new Point3D
                    (
                        (c1 * d2 - d1 * c2) / d,
			            0,
                        (a2 * d1 - a1 * d2) / d
	                ),
	                new Direction3D
	                (
                        b1 * c2 - c1 * b2,
                        -d,
                        a1 * b2 - a2 * b1
	                )
                );
            }

            d = b1 * c2 - c1 * b2;
            if (!Eps.IsZero(d, Eps.Direction))
            {
                return new Line3D
                (
            		new Point3D
                    (
			            0,
                        (c1 * d2 - d1 * c2) / d,
                        (d1 * b2 - b1 * d2) / d
	                ),
	                new Direction3D
	                (
                        d,
                        c1 * a2 - a1 * c2,
                        a1 * b2 - b1 * a2
	                )
                );
            }

            return null;
        }

        public override string ToString()
        {
            return StringTool.Format("Plane({0:G6}, {1:G6}, {2:G6}, {3:G6})", A, B, C, D);
        }

        public static bool operator ==(Plane p1, Plane p2)
        {
            if (((object)p1 == null) && ((object)p2 == null)) return true;
            if (((object)p1 == null) || ((object)p2 == null)) return false;
            return p1.Equals(p2);
        }

        public static bool operator !=(Plane p1, Plane p2)
        {
            return !(p1 == p2);
        }

        /// <summary>
        /// Requires the same normal orientation and the same offset, so a plane and its inverse are
        /// unequal.
        /// </summary>
        private bool Equals(Plane p)
        {
            return _normal == p._normal && Eps.Equals(_distance, p._distance, Eps.Distance);
        }

        public override bool Equals(object o)
        {
            if (GetType() != o.GetType()) return false;
            return Equals((Plane) o);
        }

        public override int GetHashCode()
        {
            return 0;
        }
        
        private double _distance;
        private Direction3D _normal;
    }
}
