/*
 * Represents an oriented 3D line stored as a base point and a unit `Direction3D`. Projection,
 * distance and containment rely on that unit length, and the parameter i in `GetPoint` is a
 * distance along the direction. Two lines are equal when they have the same direction and the
 * other line's base point lies on this one.
 */
namespace Fensarex.Geometry
{
    using System;
    using Fensarex.Util;

    public class Line3D
    {
        /// <summary>
        /// Throws via Direction3D when p1 and p2 coincide, because the difference is a zero vector.
        /// </summary>
        public Line3D(Point3D p1, Point3D p2)
	    {
            _point = p1;
            _direction = new Direction3D(p2 - p1);
	    }

	    public Line3D(Point3D p, Direction3D d)
        {
            _point = p;
            _direction = d;
        }

        public Line3D(Segment3D s) : this(s.Source, s.Target)
	    {
	    }

	    public Point3D GetPoint()
        {
            return _point;
        }

        /// <summary>
        /// Since the direction has unit length, i is a distance from the base point. For example,
        /// point (1, 0, 0) with direction Y gives (1, 2, 0) for i = 2.
        /// </summary>
        public Point3D GetPoint(int i)
        {
            return _point + _direction * i;
        }

        public Direction3D GetDirection()
        {
            return _direction;
        }

        /// <summary>
        /// f is the signed length of p - point along the unit direction, so the result is the foot
        /// of the perpendicular from p.
        /// </summary>
        public Point3D GetProjection(Point3D p)
        {
            var v = p - _point;
            double dx = _direction.DX;
            double dy = _direction.DY;
            double dz = _direction.DZ;
            double f = dx * v.X + dy * v.Y + dz * v.Z;
            return new Point3D(_point.X + f * dx, _point.Y + f * dy, _point.Z + f * dz);
        }

        public bool Contains(Point3D p)
        {
            return GetSquaredDistance(p) < Eps.SquaredDistance;
        }

        /// <summary>
        /// Removes the component of p - point that runs along the line, leaving the perpendicular
        /// offset whose squared length is returned.
        /// </summary>
        public double GetSquaredDistance(Point3D p)
        {
            var d = new Vector3D(_direction);
            var v = p - _point;
            double a = v.Dot(d);
            var proj = v - d * a;
            return proj.GetSquaredLength();
        }

        public double GetDistance(Point3D p)
        {
            return Math.Sqrt(GetSquaredDistance(p));
        }

        public Line3D GetInverse()
        {
            return new Line3D(_point, -_direction);
        }

        public Line3D Transform(Transformation3D t)
        {
            return new Line3D(_point.Transform(t), _direction.Transform(t));
        }

        /// <summary>
        /// Uses the points at parameters 0 and 1, transforms them and drops z. Line2D throws if the
        /// two projected points coincide, as they do for a line that maps onto a single point.
        /// </summary>
        public Line2D To2D(Transformation3D t)
        {
            return new Line2D(GetPoint(0).To2D(t), GetPoint(1).To2D(t));
        }
        
        public override string ToString()
        {
            return StringTool.Format("Line3D({0}, {1})", _point, _direction);
        }

        public static bool operator ==(Line3D ln1, Line3D ln2)
        {
            if (((object)ln1 == null) && ((object)ln2 == null)) return true;
            if (((object)ln1 == null) || ((object)ln2 == null)) return false;
            return ln1.Equals(ln2);
        }

        public static bool operator !=(Line3D ln1, Line3D ln2)
        {
            return !(ln1 == ln2);
        }

        /// <summary>
        /// Orientation matters, so a line and its inverse are unequal.
        /// </summary>
        private bool Equals(Line3D ln)
        {
            return _direction == ln._direction && Contains(ln._point);
        }

        public override bool Equals(object o)
        {
            if (GetType() != o.GetType()) return false;
            return Equals((Line3D) o);
        }

        public override int GetHashCode()
        {
            return 0;
        }

	    private Point3D _point;
        private Direction3D _direction;
    }
}
