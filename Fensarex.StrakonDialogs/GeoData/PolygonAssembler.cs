/*
 * Builds two-point segments from a flat point list, adds the reversed copy of each segment, and
 * then groups segments into junctions at shared end points. Points become indices into one
 * ParametricPointSet, and segments are lists of those indices. PolygonJunction works on the same
 * _points and _polys objects as its PolygonAssembler, so changes to the lists are visible to both.
 * A junction collects the polylines ending at one point index and the ones leaving it. It can then
 * order their end-neighbourhood points by ordinate.
 */
using System;
using System.Collections.Generic;
using Fensarex.Geometry;

namespace Fensarex.StrakonDialogs.GeoData
{
    public class PolygonJunction
    {
        ParametricPointSet _points;
        List<List<int>> _polys;
        List<int> _ins;
        List<int> _outs;
        /// <summary>
        /// A negative j counts from the end, so -1 gives the last index and -2 the one before it.
        /// For a list of 4 entries, j = -2 becomes 2.
        /// </summary>
        int polyPointIndex(int i, int j)
        {
            if (j<0) // last i 
            {
                j = j + _polys[i].Count;
            }
            return _polys[i][j];
        }
        /// <summary>
        /// For an outgoing polyline, returns its start point offset along dir.ToVector() toward its
        /// second point. For an ingoing one, it offsets the end point toward its second-to-last
        /// point. The polyline needs at least two points.
        /// </summary>
        Point3D junctionCirclePoint(int i, bool ingoing)
        {
            int idx1 = polyPointIndex(i, 0);
            int idx2 = polyPointIndex(i, 1);
            if (ingoing)
            {
                idx1 = polyPointIndex(i, -1);
                idx2 = polyPointIndex(i, -2);
            }
            Point3D retpoint = _points[idx1].ToPoint3D();
            Point3D neighbor = _points[idx2].ToPoint3D();
            Direction3D dir = new Direction3D(new Vector3D(retpoint, neighbor));
            return retpoint + dir.ToVector();
        }
        /// <summary>
        /// Among entries not yet in ignore, returns the index of the largest Ordinate. A strict
        /// comparison keeps the first of equal values, and -1 means nothing is left.
        /// </summary>
        int findGreatestCirclePointIdx(List<PolygonJunctionCirclePoint> points, List<int> ignore)
        {
            double greatest = -1.0;
            int greatestIdx = -1;
            int count = points.Count;
            for (int i = 0; i< count; i++)
            {
                if (!ignore.Contains(i))
                {
                    double ordinate = points[i].Ordinate();
                    if (greatest < ordinate)
                    {
                        greatest = ordinate;
                        greatestIdx = i;
                    }
                }
            }

            return greatestIdx;
        }
        /// <summary>
        /// Pairs each ingoing polyline with its penultimate point, its circle point and the first
        /// outgoing polyline whose second point equals that penultimate point. The lists are
        /// combined by position, so each ingoing entry needs such a successor.
        /// </summary>
        List<PolygonJunctionCirclePoint> junctionCirclePoints()
        {
            int i = 0;
            List<int> consumed = new List<int>();
            int count = _ins.Count;
            
            for (i = 0; i< count; i++)
            {
                consumed.Add(_ins[i]);
            }
            List<Point3D> candidates = new List<Point3D>();
            List<int> pentults = new List<int>();

            foreach (int inIdx in _ins)
            {
                pentults.Add(polyPointIndex(inIdx, -2));
                candidates.Add(junctionCirclePoint(inIdx, true));
            }

            List<int> successors = new List<int>();
            int outCount = _outs.Count;
            foreach (int penultIdx in pentults)
            {
                for (int j = 0; j < outCount; j++)
                {
                    if (polyPointIndex(_outs[j], 1) == penultIdx)
                    {
                        successors.Add(_outs[j]);
                        break;
                    }
                }
            }

            List<PolygonJunctionCirclePoint> circlepoints = new List<PolygonJunctionCirclePoint>();
            for (i=0; i< count; i++)
            {
                circlepoints.Add(new PolygonJunctionCirclePoint(_points, _polys, candidates[i], consumed[i], successors[i], pentults[i]));
            }

            List<PolygonJunctionCirclePoint> selected = new List<PolygonJunctionCirclePoint>();
            List<int> ignore = new List<int>();
            int maxIdx = -1;
            // A selection sort by descending ordinate. With ordinates 0.2, 0.7 and 0.5, the order
            // is indices 1, 2, 0.
            while ((maxIdx = findGreatestCirclePointIdx(circlepoints, ignore)) >= 0)
            {
                selected.Add(circlepoints[maxIdx]);
                ignore.Add(maxIdx);
            }
            return selected;
        }
        int polyEnd(int i)
        {
            return polyPointIndex(i, -1);
        }
        int polyStart(int i)
        {
            return polyPointIndex(i, 0);
        }
        /// <summary>
        /// Poly i always counts as ingoing. Only polylines after i are scanned, adding those ending
        /// at i's end index to _ins and those starting there to _outs. A polyline that also starts
        /// there counts as both.
        /// </summary>
        void init(int i)
        {
            int count = _polys.Count;
            int thisendIdx = polyEnd(i);
            int thisstartIdx = polyStart(i);
            _ins.Add(i);
            i = i + 1; // continue with next poly
            for (; i<count; i++)
            {
                if (polyEnd(i) == thisendIdx)
                {
                    _ins.Add(i);
                }
                if (polyStart(i) == thisendIdx)
                {
                    _outs.Add(i);
                }
            }
        }
        public PolygonJunction(ParametricPointSet points, List<List<int>> polys, int i)
        {
            _points = points;
            _polys = polys;
            _ins = new List<int>();
            _outs = new List<int>();
            init(i);

        }
        /// <summary>
        /// Returns the live _ins list, which the assembler uses to skip polylines already placed in
        /// a junction.
        /// </summary>
        public List<int> Consumed()
        {
            return _ins;
        }

        /// <summary>
        /// Appends the second polyline's indices to the first and empties the second, so the list
        /// count in _polys stays the same.
        /// </summary>
        void link(int first, int second)
        {
            _polys[first].AddRange(_polys[second]);
            _polys[second].Clear();
        }
        public void Resolve()
        {
        }

    }
    public class PolygonAssembler
    {
        ParametricPointSet _points = new ParametricPointSet();
        List<List<int>> _polys = new List<List<int>>();

        /// <summary>
        /// Flattens all polylines, reversed copies included, into one point list with no
        /// separators, so segment borders are lost.
        /// </summary>
        public List<Point3D> Polys {
            get {
                List<Point3D> retpoints = new List<Point3D>();
                foreach (List<int> iptlist in _polys)
                {
                    foreach (int idx in iptlist)
                    {
                        retpoints.Add(_points[idx].ToPoint3D());
                    }
                }
                return retpoints;
            }
        }
        /// <summary>
        /// True only when the polyline at idx has the same indices in the same order.
        /// </summary>
        bool eqals(List<int> intList, int idx)
        {
            int count = intList.Count;
            if (_polys[idx].Count != count)
            {
                return false;
            }
            for (int i=0; i<count; i++)
            {
                if (_polys[idx][i] != intList[i])
                {
                    return false;
                }
            }
            return true;
        }
        bool contained(List<int> intList)
        {
            int count = _polys.Count;
            for (int i=0; i<count; i++)
            { 
                if (eqals(intList, i))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// An out-of-range i gives an empty list.
        /// </summary>
        List<int> reverse(int i)
        {
            List<int> retlist = new List<int>();
            if (i>= 0 && i< _polys.Count)
            {
                for (int j =_polys[i].Count-1; j>= 0; j--)
                {
                    retlist.Add(_polys[i][j]);
                }
            }
            return retlist;
        }
        List<PolygonJunction> collectJunctions()
        {
            List<PolygonJunction> junctions = new List<PolygonJunction>();
            List<int> consumed = new List<int>();
            int count = _polys.Count;
            for (int i = 0; i<count; i++)
            {
                if (!consumed.Contains(i))
                {
                    PolygonJunction pjun = new PolygonJunction(_points, _polys, i);
                    consumed.AddRange(pjun.Consumed());
                    junctions.Add(pjun);
                }
            }
            return junctions;
        }
        /// <summary>
        /// Appends the reversal of each original polyline unless an identical list is already in
        /// _polys. Only the lists present before the call are checked, not the ones being
        /// collected.
        /// </summary>
        void complement()
        {
            List<List<int>> complementors = new List<List<int>>();
            int count = _polys.Count;
            for (int i = 0; i < count; i++)
            {
                List<int> reverted = reverse(i);
                if (!contained(reverted))
                {
                    complementors.Add(reverted);
                }
            }
            _polys.AddRange(complementors);
        }
        /// <summary>
        /// Pairs consecutive indices into segments: 0,1,2,3 becomes [0,1] and [2,3]. An odd last
        /// index is dropped.
        /// </summary>
        void fill(List<int> intList)
        {
            List<int> stage = null;
            foreach (int entry in intList)
            {
                if (stage == null)
                {
                    stage = new List<int>();
                }
                stage.Add(entry);
                if (stage.Count == 2)
                {
                    _polys.Add(stage);
                    stage = null;
                }
            }
        }
        /// <summary>
        /// Z is set to 0, so segments are matched in the XY plane through the indices _points.Add
        /// returns.
        /// </summary>
        List<int> init(List<Point3D> points)
        {
            List<int> idxs = new List<int>();
            foreach (Point3D pt in points)
            {
                idxs.Add(_points.Add(new ParametricPoint(pt.X, pt.Y, 0.0)));
            }
            return idxs;
        }

        /// <summary>
        /// The order matters: segments must exist before complement reverses them, and both
        /// directions must exist before junctions are collected.
        /// </summary>
        public PolygonAssembler(List<Point3D> points)
        {
            fill(init(points));
            complement();
            collectJunctions();
        }
    }
}
