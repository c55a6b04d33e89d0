/*
 * Holds a directed 3D segment and a half-edge mesh built from polygons. Segment3D mirrors the 2D
 * segment's endpoint, transform and equality members. It adds projection to a Segment2D and
 * containment by a distance tolerance. Solid turns each input Polygon3D into a closed ring of
 * half-edges. It then collects the distinct vertices and every half-edge, and pairs each half-edge
 * with the one running the opposite way between the same two vertices.
 */
using Fensarex.Util;
using System;

namespace Fensarex.Geometry
{
    /// <summary>
    /// Unlike Segment2D, GetLine does no degeneracy check of its own and passes the segment
    /// straight to Line3D.
    /// </summary>
    public class Segment3D
    {
        private Point3D _source;
        private Point3D _target;

        public Segment3D(Point3D s, Point3D t)
        {
            this._source = s;
            this._target = t;
        }

        public Point3D Source
        {  
            get
            {
                return (this._source);
            }
        }

        public Point3D Target
        {  
            get
            {
                return (this._target);
            }
        }

        public Point3D GetVertex(int index)
        {
            if (index % 2 == 0)
            {
                return (this._source);
            }
            else
            {
                return (this._target);
            }
        }

        public Direction3D GetDirection()
        {
            try
            {
                return new Direction3D(this._target - this._source);
            }
            catch (ArgumentException)
            {
                throw new InvalidOperationException("IsDegenerate");
            }
        }

        public Line3D GetLine()
        {
            return new Line3D(this);
        }

        public Segment3D GetInverse()
        {
            return new Segment3D(this._target, this._source);
        }

        public Segment3D Transform(Transformation3D t)
        {
            return new Segment3D(this._source.Transform(t),
                                 this._target.Transform(t));
        }

        /// <summary>
        /// Each endpoint is projected separately with the same transformation, so the 2D segment
        /// keeps the source-to-target order.
        /// </summary>
        public Segment2D To2D(Transformation3D t)
        {
            return new Segment2D(this.Source.To2D(t), this.Target.To2D(t));
        }

        public double GetLength()
        {
            return (this._target - this._source).GetLength();
        }

        public double GetSquaredLength()
        {
            return (this._target - this._source).GetSquaredLength();
        }

        public bool IsDegenerate
        {
            get
            {
                return this._source.Equals(this._target);
            }
        }

        /// <summary>
        /// The 1e-07 tolerance on the distance lets rounded points count as contained. A degenerate
        /// segment contains points within that distance of its single point.
        /// </summary>
        public bool Contains(Point3D p)
        {
            return this.GetDistance(p) < 1e-07;
        }

        /// <summary>
        /// A degenerate segment measures to its single point before any line is built.
        /// </summary>
        public double GetDistance(Point3D p)
        {
            if (this._target == this._source)
            {
                return p.GetDistance(this._source);
            }

            Line3D baseLine = new Line3D(this);
            // p's side of the plane through the source can select the source distance. Then its
            // side of the plane through the target can select the target distance. Only a point
            // selected by neither is measured perpendicular to the line.
            Plane plane = new Plane(this._source, baseLine.GetDirection());
            if (plane.Classify(p) != Side.In)
            {
                return p.GetDistance(this._source);
            }

            Plane plane2 = new Plane(this._target, baseLine.GetDirection());
            if (plane2.Classify(p) != Side.Negative)
            {
                return p.GetDistance(this._target);
            }

            return baseLine.GetDistance(p);
        }

        public BoundingBox3D GetBoundingBox()
        {
            return new BoundingBox3D(this._source, this._target);
        }

        public static bool operator ==(Segment3D s1, Segment3D s2)
        {
            if (Object.ReferenceEquals(s1, null) &&
                Object.ReferenceEquals(s2, null))
            {
                return true;
            }

            if (Object.ReferenceEquals(s1, null) ||
                Object.ReferenceEquals(s2, null))
            {
                return false;
            }

            return s1.Equals(s2);
        }

        public static bool operator !=(Segment3D s1, Segment3D s2)
        {
            return !(s1 == s2);
        }

        private bool Equals(Segment3D s)
        {
            return
                (this._source == s._source) &&
                (this._target == s._target);
        }

        public override bool Equals(Object o)
        {
            if (Object.ReferenceEquals(o, null) || this.GetType() != o.GetType())
            {
                return false;
            }
            return this.Equals((Segment3D)o);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return StringTool.Format(
                "Segment3D({0}, {1})",
                this._source, this._target);
        }
    }

    /// <summary>
    /// Boundary representation in which each face is a ring of half-edges linked by Next. The
    /// arrays are filled only by the constructor and handed out as copies.
    /// </summary>
    public class Solid
    {
        #region Subtypes

        /// <summary>
        /// Starts at Point and ends at Next.Point. Opposite stays null when no half-edge with the
        /// reversed vertex pair was found. _next and _opposite are internal so Solid can wire them
        /// after creation.
        /// </summary>
        public class HalfEdge
        {
            internal HalfEdge _next, _opposite;
            private Point3D _point;
            private Face _face;

            public HalfEdge(Point3D p, Face f)
            {
                this._point = p;
                this._face = f;
            }

            public Point3D Point
            {
                get
                {
                    return this._point;
                }
            }

            public HalfEdge Next
            {
                get
                {
                    return this._next;
                }
            }

            public HalfEdge Opposite
            {
                get
                {
                    return this._opposite;
                }
            }

            public Face Face
            {
                get
                {
                    return this._face;
                }
            }

            public override string ToString()
            {
                return string.Format(
                    "HalfEdge({0}, {1})",
                    this._point, this._next._point);
            }
        }

        public class Face
        {
            /// <summary>
            /// Walks the ring from _start until it returns there, so the points come back in the
            /// polygon's input order. The ring must be closed for the loop to end.
            /// </summary>
            public Polygon3D GetGeometry()
            {
                System.Collections.ArrayList list =
                    new System.Collections.ArrayList();

                HalfEdge h = this._start;
                do
                {
                    list.Add(h.Point);
                    h = h.Next;
                }
                while (h != this._start);

                return new Polygon3D((Point3D[])list.ToArray(typeof(Point3D)));
            }

            internal HalfEdge _start;
        }

        #endregion Subtypes

        private Face[] _faces;
        private Point3D[] _vertices;
        private HalfEdge[] _halfEdges;

        /// <summary>
        /// The order is required: half-edges are gathered from the faces the first step builds, and
        /// opposite pairing reads the vertex and half-edge arrays the first two steps fill. Every
        /// element of polygons is cast to Polygon3D.
        /// </summary>
        public Solid(System.Collections.ArrayList polygons)
        {
            this.CollectVerticesAndFaces(polygons);
            this.CollectHalfEdges();
            this.InitializeOppositeHalfEdges();
        }

        public Face[] GetFaces()
        {
            // Array.Clone copies only the array, so callers can't replace the solid's entries but
            // share the objects in them.
            return (Face[])(this._faces.Clone());
        }

        public Point3D[] GetVertices()
        {
            return (Point3D[])(this._vertices.Clone());
        }

        public HalfEdge[] GetHalfEdges()
        {
            return (HalfEdge[])(this._halfEdges.Clone());
        }

        #region Private Methods

        /// <summary>
        /// Creates one half-edge per point and links index i to (i + 1) % n, closing the ring. For
        /// three points the links are 0 to 1, 1 to 2 and 2 to 0. With no points, reading element 0
        /// throws.
        /// </summary>
        private Face FaceFromGeometry(Polygon3D polygon)
        {
            Face f = new Face();
            System.Collections.ArrayList halfEdgeList =
                new System.Collections.ArrayList();

            foreach (Point3D p in polygon.GetPoints())
            {
                halfEdgeList.Add(new HalfEdge(p, f));
            }

            int n = halfEdgeList.Count;
            for (int i = 0; i < n; i++)
            {
                ((HalfEdge)halfEdgeList[i])._next =
                    (HalfEdge)halfEdgeList[(i + 1) % n];
            }

            f._start = (HalfEdge)halfEdgeList[0];

            return f;
        }

        private void CollectVerticesAndFaces(System.Collections.ArrayList polygons)
        {
            System.Collections.ArrayList vertexList = 
                new System.Collections.ArrayList();
            System.Collections.ArrayList faceList =
                new System.Collections.ArrayList();

            foreach (Polygon3D polygon in polygons)
            {
                foreach (Point3D p in polygon.GetPoints())
                {
                    // ArrayList.Contains compares with Equals, so a vertex shared by several
                    // polygons is stored once, in order of first appearance.
                    if (!vertexList.Contains(p))
                    {
                        vertexList.Add(p);
                    }
                }
                faceList.Add(FaceFromGeometry(polygon));
            }

            this._vertices = (Point3D[])(vertexList.ToArray(typeof(Point3D)));
            this._faces = (Face[])(faceList.ToArray(typeof(Face)));
        }

        private void CollectHalfEdges()
        {
            System.Collections.ArrayList halfEdgeList = 
                new System.Collections.ArrayList();

            foreach (Face f in this._faces)
            {
                HalfEdge h = f._start;
                do
                {
                    halfEdgeList.Add(h);
                    h = h.Next;
                }
                while (h != f._start);
            }

            this._halfEdges =
                (HalfEdge[])halfEdgeList.ToArray(typeof(HalfEdge));
        }

        /// <summary>
        /// The first pass stores each half-edge under the vertex indices of its start and end, and
        /// the second looks up the reversed pair. For faces (0, 1, 2) and (1, 0, 3), the half-edge
        /// from 0 to 1 is stored under (0, 1) and looks up (1, 0), where the second face's
        /// half-edge from 1 to 0 was stored. A missing key leaves Opposite null.
        /// </summary>
        private void InitializeOppositeHalfEdges()
        {
            System.Collections.Hashtable oppositeFinder =
                new System.Collections.Hashtable();

            foreach (HalfEdge h in this._halfEdges)
            {
                int i = Fensarex.Util.ArrayTool.IndexOf(this._vertices, h.Point);
                int j = Fensarex.Util.ArrayTool.IndexOf(this._vertices, h.Next.Point);
                oppositeFinder[new Pair(i, j)] = h;
            }

            foreach (HalfEdge h in this._halfEdges)
            {
                int i = Fensarex.Util.ArrayTool.IndexOf(this._vertices, h.Point);
                int j = Fensarex.Util.ArrayTool.IndexOf(this._vertices, h.Next.Point);

                h._opposite = (HalfEdge)oppositeFinder[new Pair(j, i)];
            }
        }

        #endregion Private Methods
    }
}
