/*
 * Represents a 3D polygon that holds its points as given, with no validation. Equality compares
 * point arrays through `ArrayTool.EqualsRotated`, and the hash is constant. `GetPoints` hands out
 * a copy of the array.
 */
using Fensarex.Util;

namespace Fensarex.Geometry
{
    using System.Text;

    public class Polygon3D
    {
        private Point3D[] _points;

        /// <summary>
        /// An array passed directly is stored as is, not copied, so later changes the caller makes
        /// to it show up in the polygon.
        /// </summary>
        public Polygon3D(params Point3D[] points)
        {
            _points = points;
        }

        public override bool Equals(object other)
        {
            if (other.GetType() != typeof (Polygon3D))
                return false;
            var p = (Polygon3D) other;
            return ArrayTool.EqualsRotated(_points, p._points);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("Polygon3D(");
            string s = "";
            foreach (Point3D p in _points)
            {
                sb.Append(s);
                sb.Append(StringTool.Format("({0}, {1}, {2})", p.X, p.Y, p.Z));
                s = ", ";
            }
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Returns a shallow copy, so callers can reorder or replace entries without affecting the
        /// polygon.
        /// </summary>
        public Point3D[] GetPoints()
        {
            return (Point3D[]) _points.Clone();
        }
    }
}
