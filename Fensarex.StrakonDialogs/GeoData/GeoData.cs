/*
 * Holds the editable geometry behind the dialogs: 2D hit targets, per-segment variable labels, and
 * a parametric point model whose coordinates can be edited and propagated through planes. A
 * ParametricPointSet collects de-duplicated points and keeps a sorted list of distinct values per
 * axis. After LinkCoordinates, each point reads and writes its coordinates through those shared
 * lists, so editing one value shifts every later value on that axis. ParametricPlane groups point
 * indices from one shared set and projects its non-defining points onto a plane built from up to
 * three defining points, moving them along a chosen "niveau" axis. ParametricPlaneSet passes new
 * defining points to the planes that contain them and then to neighbouring planes that share
 * points with those.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Fensarex.Geometry;
using Fensarex.Grape;

namespace Fensarex.StrakonDialogs.GeoData
{
    /// <summary>
    /// Point hit target: a 2D query point hits when it lies strictly closer than the radius to the
    /// stored point. The point is dropped to 2D with the identity transformation, so any view
    /// projection must already have been applied through transform.
    /// </summary>
    public class PunctiformHotSpot : HotSpot
    {
        private Point3D _point;
        private double _radius;
        public bool hit(Point2D hitPoint)
        {
            return _point.To2D(Transformation3D.Identity).GetDistance(hitPoint) < _radius;
        }
        /// <summary>
        /// Replaces the stored point with its transformed copy, so repeated calls stack their
        /// transformations. There is no way to return to the original point.
        /// </summary>
        public void transform(Transformation3D trafo)
        {
            _point = _point.Transform(trafo);
        }

        public PunctiformHotSpot(Point3D s, double r)
        {
            _point = s;
            _radius = r;
        }
    }

    /// <summary>
    /// Hit target along a segment: a 2D point hits when its distance to the segment, dropped to 2D
    /// with the identity transformation, is strictly below the radius.
    /// </summary>
    public class LinearHotSpot : HotSpot
    {
        private Segment3D _segment;
        private double _radius;
        public bool hit(Point2D hitPoint)
        {
            return _segment.To2D(Transformation3D.Identity).GetDistance(hitPoint) < _radius;
        }
        /// <summary>
        /// Replaces the stored segment with its transformed copy, so repeated calls stack their
        /// transformations.
        /// </summary>
        public void transform(Transformation3D trafo)
        {
            _segment = _segment.Transform(trafo);
        }

        public LinearHotSpot(Segment3D s, double r)
        {
            _segment = s;
            _radius = r;
        }
    }

    /// <summary>
    /// Display labels for a segment's nine variables (S, T and D, each with x, y and z) plus a
    /// title. A null label means the variable is not offered. Empty strings passed to the main
    /// constructor are stored as null, so "" and null both hide a variable.
    /// </summary>
    public class ParametricSegmentNames
    {
        private string _name;
        private string _nameSx;
        private string _nameSy;
        private string _nameSz;
        private string _nameTx;
        private string _nameTy;
        private string _nameTz;
        private string _nameDx;
        private string _nameDy;
        private string _nameDz;

        private string emptyToNull(string str)
        {
            if (str != null && str.Length > 0) return str;
            return null;
        }

        public ParametricSegmentNames(string name,
                                      string nameSx, string nameSy, string nameSz,
                                      string nameTx, string nameTy, string nameTz,
                                      string nameDx, string nameDy, string nameDz)
        {
            _name = emptyToNull(name);
            _nameSx = emptyToNull(nameSx);
            _nameSy = emptyToNull(nameSy);
            _nameSz = emptyToNull(nameSz);
            _nameTx = emptyToNull(nameTx);
            _nameTy = emptyToNull(nameTy);
            _nameTz = emptyToNull(nameTz);
            _nameDx = emptyToNull(nameDx);
            _nameDy = emptyToNull(nameDy);
            _nameDz = emptyToNull(nameDz);
        }
        public ParametricSegmentNames()
            : this(null,
                   null, null, null,
                   null, null, null,
                   null, null, null)
        {
        }

        /// <summary>
        /// Returns the stored title without going through emptyToNull. Constructors that assign ""
        /// directly leave this as "", not null.
        /// </summary>
        public string HeaderName { get { return _name; } set { _name = value; } }

        private List<SegmentVariable> _accessibles;
        /// <summary>
        /// Lists the variables whose label is non-null, in the fixed order Sx through Dz. The list
        /// is built on the first read and kept from then on, so it reflects the labels present at
        /// that moment.
        /// </summary>
        public List<SegmentVariable> Accessibles
        {
            get
            {
                if (_accessibles == null)
                {
                    _accessibles = new List<SegmentVariable>();
                    if (_nameSx != null) _accessibles.Add(SegmentVariable.Sx);
                    if (_nameSy != null) _accessibles.Add(SegmentVariable.Sy);
                    if (_nameSz != null) _accessibles.Add(SegmentVariable.Sz);
                    if (_nameTx != null) _accessibles.Add(SegmentVariable.Tx);
                    if (_nameTy != null) _accessibles.Add(SegmentVariable.Ty);
                    if (_nameTz != null) _accessibles.Add(SegmentVariable.Tz);
                    if (_nameDx != null) _accessibles.Add(SegmentVariable.Dx);
                    if (_nameDy != null) _accessibles.Add(SegmentVariable.Dy);
                    if (_nameDz != null) _accessibles.Add(SegmentVariable.Dz);
                }
                return _accessibles;
            }
        }

        /// <summary>
        /// The getter returns a label only for variables listed in Accessibles; Title returns the
        /// title directly, and any other variable returns null. The setter writes the matching
        /// field, and values outside the switch are ignored.
        /// </summary>
        public string this[SegmentVariable v]
        {
            get
            {
                if (Accessibles.Contains(v))
                    switch (v)
                    {
                        case SegmentVariable.Sx: return _nameSx;
                        case SegmentVariable.Sy: return _nameSy;
                        case SegmentVariable.Sz: return _nameSz;
                        case SegmentVariable.Tx: return _nameTx;
                        case SegmentVariable.Ty: return _nameTy;
                        case SegmentVariable.Tz: return _nameTz;
                        case SegmentVariable.Dx: return _nameDx;
                        case SegmentVariable.Dy: return _nameDy;
                        case SegmentVariable.Dz: return _nameDz;
                    }
                if (v == SegmentVariable.Title) return _name;
                return null;
            }
            set
            {
                switch (v)
                {
                    case SegmentVariable.Sx: _nameSx = value; break;
                    case SegmentVariable.Sy: _nameSy = value; break;
                    case SegmentVariable.Sz: _nameSz = value; break;
                    case SegmentVariable.Tx: _nameTx = value; break;
                    case SegmentVariable.Ty: _nameTy = value; break;
                    case SegmentVariable.Tz: _nameTz = value; break;
                    case SegmentVariable.Dx: _nameDx = value; break;
                    case SegmentVariable.Dy: _nameDy = value; break;
                    case SegmentVariable.Dz: _nameDz = value; break;
                    case SegmentVariable.Title: _name = value; break;
                }
            }
        }

        /// <summary>
        /// Labels a segment by the first axis, checked in the order X, Y, Z, on which its endpoints
        /// differ by exact comparison. Example: p0=(0,0,0), p1=(0,3,0), numericPostfix 5 gives the
        /// title texts[2]+" 5" and Dy labelled "y   ". If all coordinates are equal, the title
        /// stays "" and no variable is labelled.
        /// </summary>
        public ParametricSegmentNames(ParametricPoint p0, ParametricPoint p1, List<string> texts, int numericPostfix)
            : this(null, null, null, null, null, null, null, null, null, null)
        {
            // The title is set to "" first, so it stays "" rather than null when texts is too
            // short to hold the entry for the axis found.
            _name = "";
            if (p0.X != p1.X)
            {
                if (texts.Count > 1) _name = texts[1] + " " + numericPostfix.ToString();
                _nameDx = "x   ";
            }
            else if (p0.Y != p1.Y)
            {
                if (texts.Count > 2) _name = texts[2] + " " + numericPostfix.ToString();
                _nameDy = "y   ";
            }
            else if (p0.Z != p1.Z)
            {
                if (texts.Count > 3) _name = texts[3] + " " + numericPostfix.ToString();
                _nameDz = "z   ";
            }
        }

        /// <summary>
        /// Chooses labels from the fill mode. texts[1] plus the postfix becomes the title, and
        /// later entries of texts can override the default height labels. A null texts is treated
        /// as an empty list.
        /// </summary>
        public ParametricSegmentNames(SegmentSetFillMode mode, List<string> texts, int numericPostfix)
            : this(null, null, null, null, null, null, null, null, null, null)
        {
            _name = "";
            if (texts == null) texts = new List<string>();
            if (texts.Count > 1) _name = texts[1] + " " + numericPostfix.ToString();
            switch (mode)
            {
                case SegmentSetFillMode.EdgeLength:
                    _nameDx = "dx";
                    _nameDy = "dy";
                    break;
                case SegmentSetFillMode.PolygonHeights:
                    _nameTz = "z";
                    if (texts.Count > 2) _nameTz = texts[2];
                    break;
                case SegmentSetFillMode.ExtrusionHeights:
                    _nameSz = "z1";
                    _nameTz = "z2";
                    // Both extrusion labels are replaced only when at least four texts exist. With
                    // three texts the defaults "z1" and "z2" remain.
                    if (texts.Count > 3)
                    {
                        _nameSz = texts[2];
                        _nameTz = texts[3];
                    }
                    break;
                case SegmentSetFillMode.Unknown:
                case SegmentSetFillMode.Measured:
                case SegmentSetFillMode.PolygonMeasuredBranches:
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// A point whose coordinates are either kept locally or, once linked, read from and written to
    /// shared per-axis lists at fixed indices. Linked points that share a list index share the
    /// coordinate value.
    /// </summary>
    public class ParametricPoint
    {
        private double _x;
        private double _y;
        private double _z;

        private List<double> _xList;
        private List<double> _yList;
        private List<double> _zList;

        /// <summary>
        /// These are -1 until LinkWithLists finds an exactly matching entry in the corresponding
        /// list.
        /// </summary>
        private int _xIdx;
        private int _yIdx;
        private int _zIdx;

        /// <summary>
        /// Writing a value shifts every later entry in the sorted list by the same difference,
        /// which keeps the gaps above this index unchanged. Example: list [0,2,5], index 1, set to
        /// 3 gives a difference of 1 and the list [0,3,6]. Every point linked at index 2 moves as
        /// well.
        /// </summary>
        private double listX
        {
            get { return _xList[_xIdx]; }
            set
            {
                double diff = value - _xList[_xIdx];
                _xList[_xIdx] = value;
                int count = _xList.Count;
                for (int i = _xIdx + 1; i < count; i++)
                    _xList[i] += diff;
            }
        }
        /// <summary>
        /// Same shifting rule as listX, applied to the Y list.
        /// </summary>
        private double listY
        {
            get { return _yList[_yIdx]; }
            set
            {
                double diff = value - _yList[_yIdx];
                _yList[_yIdx] = value;
                int count = _yList.Count;
                for (int i = _yIdx + 1; i < count; i++)
                    _yList[i] += diff;
            }
        }
        /// <summary>
        /// Same shifting rule as listX, applied to the Z list.
        /// </summary>
        private double listZ
        {
            get { return _zList[_zIdx]; }
            set
            {
                double diff = value - _zList[_zIdx];
                _zList[_zIdx] = value;
                int count = _zList.Count;
                for (int i = _zIdx + 1; i < count; i++)
                    _zList[i] += diff;
            }
        }
        /// <summary>
        /// Uses the shared list once one is linked and the local field otherwise. The Y and Z
        /// accessors follow the same rule.
        /// </summary>
        public double X
        {
            get { return _xList != null ? listX : _x; }
            set { if (_xList != null) listX = value; else _x = value; }
        }
        public double Y
        {
            get { return _yList != null ? listY : _y; }
            set { if (_yList != null) listY = value; else _y = value; }
        }
        public double Z
        {
            get { return _zList != null ? listZ : _z; }
            set { if (_zList != null) listZ = value; else _z = value; }
        }

        /// <summary>
        /// Links each axis to its list at the first index whose value equals the local coordinate
        /// exactly. The local fields are kept but no longer consulted once a list is set. Points
        /// are expected to come from the same set that built the lists, so a match normally exists.
        /// </summary>
        public void LinkWithLists(List<double> xList, List<double> yList, List<double> zList)
        {
            _xList = xList;
            int count = xList.Count;
            for (int i = 0; i < count; i++)
            {
                if (xList[i] == _x)
                {
                    _xIdx = i;
                    break;
                }
            }
            _yList = yList;
            count = yList.Count;
            for (int i = 0; i < count; i++)
            {
                if (yList[i] == _y)
                {
                    _yIdx = i;
                    break;
                }
            }
            _zList = zList;
            count = zList.Count;
            for (int i = 0; i < count; i++)
            {
                if (zList[i] == _z)
                {
                    _zIdx = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Resets the point to unlinked mode with the given local coordinates.
        /// </summary>
        private void init(double x, double y, double z)
        {
            _xList = null;
            _yList = null;
            _zList = null;
            _xIdx = -1;
            _yIdx = -1;
            _zIdx = -1;
            _x = x;
            _y = y;
            _z = z;
        }

        public ParametricPoint()
        {
            init(0, 0, 0);
        }
        public ParametricPoint(double x, double y, double z)
        {
            init(x, y, z);
        }
        /// <summary>
        /// Compares coordinates per axis with an absolute tolerance of 1e-07. The same tolerance is
        /// used by ParametricPointSet.Add to reject duplicates.
        /// </summary>
        public bool equals(ParametricPoint other)
        {
            return Eps.Equals(X, other.X, 1e-07) && Eps.Equals(Y, other.Y, 1e-07) && Eps.Equals(Z, other.Z, 1e-07);
        }

        public Point3D ToPoint3D()
        {
            return new Point3D(X, Y, Z);
        }

        /// <summary>
        /// Axis access where any value other than X or Y means Z. Writes go through X, Y and Z, so
        /// on linked points they also shift later coordinates.
        /// </summary>
        public double this[Axis axis]
        {
            get
            {
                switch (axis)
                {
                    case Axis.X: return X;
                    case Axis.Y: return Y;
                    default: return Z;
                }
            }
            set
            {
                switch (axis)
                {
                    case Axis.X: X = value; break;
                    case Axis.Y: Y = value; break;
                    default: Z = value; break;
                }
            }
        }
    }

    /// <summary>
    /// A point list without near-duplicates, plus one sorted list of distinct coordinate values per
    /// axis. Those lists supply the dimension lines, and after LinkCoordinates they become the
    /// shared storage for the points' coordinates.
    /// </summary>
    public class ParametricPointSet
    {
        private List<ParametricPoint> _points;
        private List<double> _xCoo;
        private List<double> _yCoo;
        private List<double> _zCoo;


        /// <summary>
        /// Call this after all points are added. Points added later are not linked, and the
        /// coordinate lists only grow through Add.
        /// </summary>
        public void LinkCoordinates()
        {
            foreach (ParametricPoint p in _points)
                p.LinkWithLists(_xCoo, _yCoo, _zCoo);
        }

        private List<double> coordinates(Axis axis)
        {
            switch (axis)
            {
                case Axis.X: return _xCoo;
                case Axis.Y: return _yCoo;
                default: return _zCoo;
            }
        }
        /// <summary>
        /// A negative index counts from the end, so -1 is the last value. The sorted order
        /// therefore makes index 0 the minimum and -1 the maximum. Both require a non-empty list.
        /// </summary>
        private double coordinate(Axis axis, int index)
        {
            List<double> coos = coordinates(axis);
            if (index >= 0)
                return coos[index];
            return coos[coos.Count + index];
        }
        private double minCoo(Axis axis)
        {
            return coordinate(axis, 0);
        }
        private double maxCoo(Axis axis)
        {
            return coordinate(axis, -1);
        }
        private double extCoo(Axis axis)
        {
            return maxCoo(axis) - minCoo(axis);
        }
        /// <summary>
        /// Keeps the list ascending and free of exact duplicates. Example: [1,4] with 2 becomes
        /// [1,2,4]; with 4 it stays unchanged; with 9 it becomes [1,4,9]. Equality here is exact,
        /// unlike the tolerance used for points.
        /// </summary>
        private void insertCoordinateSorted(double value, Axis axis)
        {
            List<double> coos = coordinates(axis);
            int count = coos.Count;
            int insertionPoint = -1;
            for (int i = 0; i < count; i++)
            {
                if (coos[i] == value) { return; }
                else if (coos[i] > value)
                {
                    insertionPoint = i;
                    break;
                }
            }
            if (insertionPoint == -1)
            {
                coos.Add(value);
            }
            else
            {
                coos.Insert(insertionPoint, value);
            }
        }

        public ParametricPoint this[int i]
        {
            get { return _points[i]; }
            set { _points[i] = value; }
        }

        /// <summary>
        /// Returns the index of an existing point within 1e-07 on every axis, or appends the new
        /// point and returns its index, the old count. Only appended points contribute coordinates
        /// to the sorted lists.
        /// </summary>
        public int Add(ParametricPoint pt)
        {
            int count = _points.Count;
            for (int i = 0; i < count; i++)
            {
                if (_points[i].equals(pt)) return i;
            }
            _points.Add(pt);
            insertCoordinateSorted(pt.X, Axis.X);
            insertCoordinateSorted(pt.Y, Axis.Y);
            insertCoordinateSorted(pt.Z, Axis.Z);
            return count;
        }
        public int Add(Point3D pt)
        {
            return Add(new ParametricPoint(pt.X, pt.Y, pt.Z));
        }


        /// <summary>
        /// Builds one point per distinct coordinate on the given axis, placed outside the bounding
        /// box. Each point starts at (start, y, minZ) and then has its axis coordinate replaced.
        /// For axes X and Y the base x sits right of the box; for Z it sits left. Example: X range
        /// 0..10, dist 1 gives an offset fraction of 0.1 and start = 10 + 10*0.1 = 11.
        /// </summary>
        private List<ParametricPoint> dimensionPoints(Axis axis, double dist)
        {
            double offset = 0.1 * dist;
            double start = axis == Axis.Z ? minCoo(Axis.X) - extCoo(Axis.X) * offset : maxCoo(Axis.X) + extCoo(Axis.X) * offset;
            double y = minCoo(Axis.Y) - extCoo(Axis.Y) * offset;
            double z = minCoo(Axis.Z);
            List<ParametricPoint> points = new List<ParametricPoint>();
            List<double> coos = coordinates(axis);
            int count = coos.Count;
            for (int i = 0; i < count; i++)
            {
                ParametricPoint p = new ParametricPoint(start, y, z);
                p[axis] = coos[i];
                points.Add(p);
            }
            return points;
        }
 
        /// <summary>
        /// For each sorted coordinate value on the axis, collects the indices of the points lying
        /// at that value within 1e-07. The outer list runs in ascending coordinate order.
        /// </summary>
        public List<List<int>> DimensionedPointIndices(Axis axis)
        {
            List<List<int>> corespos = new List<List<int>>();
            List<double> coos = coordinates(axis);
            int numPoints = _points.Count;
            foreach (double d in coos)
            {
                List<int> idcsAtCoo = new List<int>();
                for (int idx = 0; idx < numPoints; idx++)
                {
                    if (Eps.Equals(_points[idx][axis], d, 1e-07)) idcsAtCoo.Add(idx);
                }
                corespos.Add(idcsAtCoo);
            }
            return corespos;
        }

        /// <summary>
        /// Returns points in consecutive pairs, built from three rows at distances 0.5, 1 and 1.5.
        /// Each coordinate contributes a start/end pair spanning from the 0.5 row to the 1.5 row.
        /// Each coordinate after the first also contributes a preceding pair on the 1 row that
        /// links it to the previous coordinate. With n≥2 coordinates this gives 4n−2 points; with
        /// fewer than two the list is empty.
        /// </summary>
        public List<ParametricPoint> DimensioningPoints(Axis axis)
        {
            List<ParametricPoint> startPoints = dimensionPoints(axis, 0.5);
            List<ParametricPoint> coordinatePoints = dimensionPoints(axis, 1);
            List<ParametricPoint> endPoints = dimensionPoints(axis, 1.5);
            List<ParametricPoint> retval = new List<ParametricPoint>();
            int count = coordinatePoints.Count;
            if (count > 1)
            {
                for (int i = 0; i < count; i++)
                {
                    if (i > 0)
                    {
                        retval.Add(coordinatePoints[i - 1]);
                        retval.Add(coordinatePoints[i]);
                    }
                    retval.Add(startPoints[i]);
                    retval.Add(endPoints[i]);
                }
            }
            return retval;
        }

        /// <summary>
        /// Index of the last point; -1 when the set is empty.
        /// </summary>
        public int MaxPointIdx { get { return _points.Count - 1; } }

        public ParametricPointSet()
        {
            _points = new List<ParametricPoint>();
            _xCoo = new List<double>();
            _yCoo = new List<double>();
            _zCoo = new List<double>();
        }
    }

    /// <summary>
    /// A group of point indices into a shared ParametricPointSet, kept on one plane. The plane
    /// comes from up to three defining points, or from a fixed level on the niveau axis.
    /// Non-defining points are moved only along the niveau axis until they lie on that plane.
    /// </summary>
    public class ParametricPlane
    {
        private ParametricPointSet _points;
        private List<int> _pointIdcs;

        private Axis _niveauAxisChosen;
        private double _planeNiveau;
        private bool _niveauAxisFrozen;
        /// <summary>
        /// Indices of the points that fix the plane. reduceDefiningPoints trims this list to at
        /// most three, dropping the oldest entries first.
        /// </summary>
        public List<int> DefiningPointidcs;
        /// <summary>
        /// Cached plane. It is computed lazily by the plane property and recomputed by UpdatePoints
        /// when a defining point is touched.
        /// </summary>
        private Plane _plane;

        /// <summary>
        /// Copies the point indices without duplicates and resets the level, the defining points
        /// and the frozen flag. The point set itself is stored by reference, not copied.
        /// </summary>
        public void init(ParametricPointSet points, List<int> pointIdcs, Axis niveauAxisChosen)
        {
            _points = points;
            _pointIdcs = new List<int>();
            foreach (int idx in pointIdcs)
                if (!_pointIdcs.Contains(idx)) _pointIdcs.Add(idx);
            _niveauAxisChosen = niveauAxisChosen;
            _planeNiveau = 0;
            DefiningPointidcs = new List<int>();
            _niveauAxisFrozen = false;
        }

        /// <summary>
        /// Once frozen, calculatePlane ignores the defining points and always uses the niveau
        /// level.
        /// </summary>
        public void FreezeNiveauAxis()
        {
            _niveauAxisFrozen = true;
        }

        public ParametricPlane(ParametricPointSet points, List<int> pointIdcs, Axis niveauAxisChosen)
        {
            init(points, pointIdcs, niveauAxisChosen);
        }
        /// <summary>
        /// Copies the index lists and level but shares the same point set with the other plane. The
        /// cached plane is left unset, so it is recomputed on first use.
        /// </summary>
        public ParametricPlane(ParametricPlane other)
        {
            List<int> idcs = new List<int>();
            foreach (int idx in other._pointIdcs)
                idcs.Add(idx);
            init(other._points, idcs, other._niveauAxisChosen);
            _planeNiveau = other._planeNiveau;
            DefiningPointidcs = new List<int>();
            foreach (int idx in other.DefiningPointidcs)
                DefiningPointidcs.Add(idx);
        }

        /// <summary>
        /// Maps a position within this plane to the point in the shared set. Writing replaces the
        /// point in the set itself, so every plane using that index sees the change.
        /// </summary>
        public ParametricPoint this[int i]
        {
            get
            {
                int hi = _pointIdcs[i];
                return _points[hi];
            }
            set
            {
                int hi = _pointIdcs[i];
                _points[hi] = value;
            }
        }
        private Point3D DefiningPoint3D(int i)
        {
            int hi = DefiningPointidcs[i];
            return _points[hi].ToPoint3D();
        }
        private Direction3D NiveauAxis
        {
            get
            {
                switch (_niveauAxisChosen)
                {
                    case Axis.X: return Direction3D.X;
                    case Axis.Y: return Direction3D.Y;
                    default: return Direction3D.Z;
                }
            }
        }

        /// <summary>
        /// Skips to the two-point case when any two of the points coincide, so Plane is only built
        /// from three distinct points. Collinear but distinct points still reach that final
        /// constructor.
        /// </summary>
        private Plane calculatePlaneFromThreePoints(Point3D p0, Point3D p1, Point3D p2)
        {
            if (p0.GetDistance(p2).IsZero() || p1.GetDistance(p2).IsZero())
                return calculatePlaneFromTwoPoints(p0, p1);
            if (p0.GetDistance(p1).IsZero() || p2.GetDistance(p1).IsZero())
                return calculatePlaneFromTwoPoints(p0, p2);
            if (p1.GetDistance(p0).IsZero() || p2.GetDistance(p0).IsZero())
                return calculatePlaneFromTwoPoints(p1, p2);
            return new Plane(p0, p1, p2);
        }
        /// <summary>
        /// Builds a helper plane through p0, p1 and a point one step along the niveau axis from p1,
        /// then takes its normal. The result is the plane through p0 and p1 that contains that
        /// normal direction, so it holds the segment p0→p1 and the direction perpendicular to both
        /// the segment and the niveau axis. Coincident points fall back to the one-point case.
        /// </summary>
        private Plane calculatePlaneFromTwoPoints(Point3D p0, Point3D p1)
        {
            if (p0.GetDistance(p1).IsZero()) return calculatePlaneFromPoint(p0);
            Direction3D niveau = new Plane(p0, p1, p1 + NiveauAxis.ToVector()).Normal;
            return new Plane(p0, p1, p1 + niveau.ToVector());
        }
        /// <summary>
        /// Plane through p0 whose normal is the niveau axis, i.e. level at p0's coordinate on that
        /// axis.
        /// </summary>
        private Plane calculatePlaneFromPoint(Point3D p0)
        {
            return new Plane(p0, NiveauAxis);
        }
        /// <summary>
        /// Level plane at _planeNiveau on the niveau axis. init sets this to 0 and only the copy
        /// constructor changes it.
        /// </summary>
        private Plane calculatePlaneFromNiveau()
        {
            Point3D p0;
            switch (_niveauAxisChosen)
            {
                case Axis.X:
                    p0 = new Point3D(_planeNiveau, 0, 0);
                    break;
                case Axis.Y:
                    p0 = new Point3D(0, _planeNiveau, 0);
                    break;
                default:
                    p0 = new Point3D(0, 0, _planeNiveau);
                    break;
            }
            return calculatePlaneFromPoint(p0);
        }

        /// <summary>
        /// Picks the construction from the number of defining points: none (or frozen) gives the
        /// level plane, one a level plane through that point, two the tilted plane through both,
        /// and three or more uses the first three.
        /// </summary>
        private void calculatePlane()
        {
            int count = DefiningPointidcs.Count;
            if (_niveauAxisFrozen) count = 0;
            switch (count)
            {
                case 0: _plane = calculatePlaneFromNiveau(); break;
                case 1: _plane = calculatePlaneFromPoint(DefiningPoint3D(0)); break;
                case 2: _plane = calculatePlaneFromTwoPoints(DefiningPoint3D(0), DefiningPoint3D(1)); break;
                default: _plane = calculatePlaneFromThreePoints(DefiningPoint3D(0), DefiningPoint3D(1), DefiningPoint3D(2)); break;
            }
        }
        private Plane plane
        {
            get
            {
                if (_plane == null) calculatePlane();
                return _plane;
            }
        }

        /// <summary>
        /// Projects point i along the niveau axis onto the plane and returns the resulting
        /// coordinate on that axis.
        /// </summary>
        private double pointNiveau(int i)
        {
            Point3D pt = this[i].ToPoint3D();
            Line3D ln = new Line3D(pt, NiveauAxis);
            pt = plane.GetIntersection(ln);
            switch (_niveauAxisChosen)
            {
                case Axis.X: return pt.X;
                case Axis.Y: return pt.Y;
                default: return pt.Z;
            }
        }
        /// <summary>
        /// Writes through ParametricPoint's axis indexer. For linked points this also shifts larger
        /// coordinates in the shared list, which can move points outside this plane.
        /// </summary>
        private void updatePoint(int i, double d)
        {
            this[i][_niveauAxisChosen] = d;
        }

        /// <summary>
        /// Acts only when the touched index is one of this plane's defining points. It then
        /// rebuilds the plane and moves every non-defining member onto it, appending each moved
        /// index to updatedPoints without checking for duplicates. Touching a non-defining member
        /// changes nothing here.
        /// </summary>
        public void UpdatePoints(int touched, List<int> updatedPoints)
        {
            if (!_pointIdcs.Contains(touched)) return;
            bool recalculate = false;
            if (DefiningPointidcs.Contains(touched))
            {
                calculatePlane();
                recalculate = true;
            }
            if (recalculate)
            {
                int count = _pointIdcs.Count;
                for (int i = 0; i < count; i++)
                {
                    if (!DefiningPointidcs.Contains(_pointIdcs[i]))
                    {
                        updatePoint(i, pointNiveau(i));
                        updatedPoints.Add(_pointIdcs[i]);
                    }
                }
            }
        }

        private bool flatDefiningPoints(int i, int j)
        {
            Point3D pi = DefiningPoint3D(i);
            Point3D pj = DefiningPoint3D(j);
            switch (_niveauAxisChosen)
            {
                case Axis.X: return Eps.Equals(pi.X, pj.X, 1e-07);
                case Axis.Y: return Eps.Equals(pi.Y, pj.Y, 1e-07);
                default: return Eps.Equals(pi.Z, pj.Z, 1e-07);
            }
        }

        /// <summary>
        /// Drops the oldest defining points until at most three remain. The count-one branch then
        /// rebuilds the list from its last entry, which for a single entry leaves it unchanged.
        /// </summary>
        private void reduceDefiningPoints()
        {
            bool shortList = false;
            int count = DefiningPointidcs.Count;
            for (; count > 3; count--) DefiningPointidcs.RemoveAt(0);
            switch (count)
            {
                case 1: shortList = true; break;
            }
            if (!shortList) return;
            int winner = DefiningPointidcs[count - 1];
            DefiningPointidcs.Clear();
            DefiningPointidcs.Add(winner);
        }
  
        /// <summary>
        /// Returns false if the index is not a member of this plane. Otherwise it adds the index as
        /// a defining point if new, trims the list, and runs UpdatePoints for it. Because the index
        /// is now defining, that rebuilds the plane and realigns the other members.
        /// </summary>
        public bool AddDefiningPoint(int idx, List<int> updatedPoints)
        {
            if (!_pointIdcs.Contains(idx)) return false;
            if (!DefiningPointidcs.Contains(idx))
            {
                DefiningPointidcs.Add(idx);
                reduceDefiningPoints();
            }
            UpdatePoints(idx, updatedPoints);
            return true;
        }

        /// <summary>
        /// Indices present in both planes, in the order of the other plane's list.
        /// </summary>
        public List<int> CommonPoints(ParametricPlane with)
        {
            List<int> retval = new List<int>();
            foreach (int i in with._pointIdcs)
                if (_pointIdcs.Contains(i)) retval.Add(i);
            return retval;
        }
        /// <summary>
        /// Makes every point shared with the other plane a defining point here, so shared points
        /// fix this plane too. Each addition realigns this plane's members and appends them to
        /// updatedPoints.
        /// </summary>
        public void PropagateFromPlane(ParametricPlane with, List<int> updatedPoints)
        {
            List<int> intersection = CommonPoints(with);
            foreach (int i in intersection)
                AddDefiningPoint(i, updatedPoints);
        }
    }

    /// <summary>
    /// A collection of planes over one point set, used to pass edits from plane to plane through
    /// the points they share.
    /// </summary>
    public class ParametricPlaneSet
    {
        public List<ParametricPlane> _planes;

        private List<ParametricPlane> coupledPlanes(ParametricPlane with)
        {
            List<ParametricPlane> retval = new List<ParametricPlane>();
            foreach (ParametricPlane pp in _planes)
                if (pp != with && pp.CommonPoints(with).Count > 0) retval.Add(pp);
            return retval;
        }

        /// <summary>
        /// Creates max(points.Count, defpoints.Count) planes. Plane i takes points[i] as members,
        /// or only defpoints[i] when there are fewer member lists. It gets defpoints[i] as its
        /// defining point when one exists. Example: two member lists and three defpoints give
        /// planes 0 and 1 from the lists and plane 2 holding only defpoints[2]. The defining point
        /// is added directly and not checked for membership.
        /// </summary>
        public void fill(ParametricPointSet pointset, List<List<int>> points, List<int> defpoints, Axis niveauAxisChosen)
        {
            int count1 = points.Count;
            int count2 = defpoints.Count;
            int max = count1 > count2 ? count1 : count2;
            for (int i = 0; i < max; i++)
            {
                List<int> holdthis;
                if (i < count1) holdthis = points[i];
                else
                {
                    holdthis = new List<int>();
                    holdthis.Add(defpoints[i]);
                }
                ParametricPlane pp = new ParametricPlane(pointset, holdthis, niveauAxisChosen);
                if (i < count2) pp.DefiningPointidcs.Add(defpoints[i]);
                _planes.Add(pp);
            }
        }
        /// <summary>
        /// Forwards the touched index to every plane. Only planes that have it as a defining point
        /// react.
        /// </summary>
        public void UpdatePoints(int touched, List<int> updatedPoints)
        {
            foreach (ParametricPlane pp in _planes)
                pp.UpdatePoints(touched, updatedPoints);
        }

        /// <summary>
        /// Adds the point as a defining point on each plane containing it. Each neighbour that
        /// shares a point with one of those planes, and did not itself contain the index, then
        /// adopts the shared points as defining points. Propagation stops after this one step, so
        /// neighbours of neighbours are not reached by this call.
        /// </summary>
        public void AddDefiningPoint(int idx, List<int> updatedPoints)
        {
            List<ParametricPlane> touchedPlanes = new List<ParametricPlane>();
            foreach (ParametricPlane pp in _planes)
            {
                if (pp.AddDefiningPoint(idx, updatedPoints)) touchedPlanes.Add(pp);
            }
            foreach (ParametricPlane ppt in touchedPlanes)
            {
                List<ParametricPlane> neighbours = coupledPlanes(ppt);
                foreach (ParametricPlane ppn in neighbours)
                {
                    if (!touchedPlanes.Contains(ppn)) ppn.PropagateFromPlane(ppt, updatedPoints);
                }
            }
        }

        public ParametricPlaneSet()
        {
            _planes = new List<ParametricPlane>();
        }
        /// <summary>
        /// Copies every plane with ParametricPlane's copy constructor. The copies keep referring to
        /// the same point set as the originals.
        /// </summary>
        public ParametricPlaneSet(ParametricPlaneSet other)
        {
            _planes = new List<ParametricPlane>();
            foreach (ParametricPlane opp in other._planes)
            {
                ParametricPlane pp = new ParametricPlane(opp);
                _planes.Add(pp);
            }
        }


        /// <summary>
        /// Freezes every plane, so each one then uses its level plane regardless of defining
        /// points.
        /// </summary>
        public void FreezeNiveauAxes()
        {
            foreach (ParametricPlane pp in _planes)
                pp.FreezeNiveauAxis();
        }

        public void AddPointlistAsPlane(ParametricPointSet pointSet, List<int> pointIdcs, Axis a)
        {
            _planes.Add(new ParametricPlane(pointSet, pointIdcs, a));
        }

        /// <summary>
        /// Concatenates the defining indices of all planes. An index defining several planes
        /// appears once for each of them.
        /// </summary>
        public List<int> DefiningPoints
        {
            get
            {
                List<int> retval = new List<int>();
                foreach (ParametricPlane pp in _planes)
                   retval.AddRange(pp.DefiningPointidcs);
                return retval;
            }
        }
    }

    /// <summary>
    /// Maps a stored projection mode to a 3D transformation for drawing segments.
    /// </summary>
    public class SegmentTrafo
    {
        private SegmentTrafoMode _mode;

        public void Init(SegmentTrafoMode mode)
        {
            _mode = mode;
        }

        public SegmentTrafo()
        {
            _mode = SegmentTrafoMode.Identity;
        }
        public SegmentTrafo(SegmentTrafoMode mode)
        {
            _mode = mode;
        }
        /// <summary>
        /// Builds a new transformation from the mode on each read. Modes not listed in the switch
        /// fall back to the identity.
        /// </summary>
        public Transformation3D Trafo
        {
            get
            {
                switch (_mode)
                {
                    case SegmentTrafoMode.Identity: return Transformation3D.Identity;
                    case SegmentTrafoMode.CavalieriTop: return Transformation3D.Cavalieri(1, true, true);
                    case SegmentTrafoMode.CavalieriFront: return Transformation3D.Cavalieri(0.5, false, true);
                    case SegmentTrafoMode.Schematic: return Transformation3D.Schematic(1, true);
                }
                return Transformation3D.Identity;
            }
        }
    }
}
