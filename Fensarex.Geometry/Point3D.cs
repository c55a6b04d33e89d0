/*
 * Represents a 3D point with tolerance-based equality. The `==` operator and Equals treat points
 * within `Eps.Distance` as equal, and the hash is constant so such points hash alike. Point
 * arithmetic produces `Vector3D` and `Point3D` values, and the `Transform` and `To2D` methods
 * apply a `Transformation3D` to a single point or an array. `To2D` drops the transformed z
 * coordinate.
 */
namespace Fensarex.Geometry
{
    using System;
    using Fensarex.Util;

    public class Point3D
    {
        public static readonly Point3D Origin = new Point3D(0, 0, 0);

        public Point3D(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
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

        /// <summary>
        /// The index is taken modulo 3, so 3 maps to X and 4 to Y.
        /// </summary>
        public double this[int index]
        {
            get
            {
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

        public static Point3D operator +(Point3D p, Vector3D v)
        {
            return new Point3D(p._x + v.X, p._y + v.Y, p._z + v.Z);
        }

        public static Vector3D operator -(Point3D p1, Point3D p2)
        {
            return new Vector3D(p1._x - p2._x, p1._y - p2._y, p1._z - p2._z);
        }

        public static Point3D operator -(Point3D p, Vector3D v)
        {
            return new Point3D(p._x - v.X, p._y - v.Y, p._z - v.Z);
        }

        public Point3D Transform(Transformation3D t)
        {
            return t.Transform(this);
        }

        /// <summary>
        /// Only the transformed x and y are kept, so the transformation decides which view is
        /// projected onto the 2D plane.
        /// </summary>
        public Point2D To2D(Transformation3D t)
        {
            var p = Transform(t);
            return new Point2D(p.X, p.Y);
        }

        public double GetDistance(Point3D p)
        {
            return Math.Sqrt(GetSquaredDistance(p));
        }

        public double GetSquaredDistance(Point3D p)
        {
            double dx = _x - p._x, dy = _y - p._y, dz = _z - p._z;
            return dx * dx + dy * dy + dz * dz;
        }

        public static bool operator ==(Point3D p1, Point3D p2)
        {
            if (((object)p1 == null) && ((object)p2 == null)) return true;
            if (((object)p1 == null) || ((object)p2 == null)) return false;
            return p1.Equals(p2);
        }

        public static bool operator !=(Point3D p1, Point3D p2)
        {
            return !(p1 == p2);
        }

        /// <summary>
        /// Uses &lt;= on the squared distance, so points exactly 1e-7 apart still compare equal.
        /// </summary>
        private bool Equals(Point3D p)
        {
            return GetSquaredDistance(p) <= Eps.SquaredDistance;
        }

        public override bool Equals(object o)
        {
            if (GetType() != o.GetType()) return false;
            return Equals((Point3D) o);
        }

        public override int GetHashCode()
        {
            return 0;
        }

	    public override string ToString()
	    {
            return StringTool.Format("Point3D({0:G6}, {1:G6}, {2:G6})", _x, _y, _z);
	    }
        
        private double _x;
        private double _y;
        private double _z;
    
        /// <summary>
        /// Returns a new array of transformed points and leaves the input array unchanged.
        /// </summary>
        public static Point3D[] Transform(Point3D[] points, Transformation3D t)
        {
            var tpoints = new Point3D[points.Length];
            for (int i = 0; i < points.Length; i++)
                tpoints[i] = points[i].Transform(t);
            return tpoints;
        }
        
        public static Point2D[] To2D(Point3D[] points, Transformation3D t)
        {
            var tpoints = new Point2D[points.Length];
            for (int i = 0; i < points.Length; i++)
                tpoints[i] = points[i].To2D(t);
            return tpoints;
        }
    }
}
