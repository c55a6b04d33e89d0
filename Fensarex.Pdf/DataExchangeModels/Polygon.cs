/*
 * Polygon made of one or more rings. AddSubPolygon appends each ring's points to one flat list and
 * records the ring with its index range in that list: rings of 3 and 4 points get ranges 0 to 2
 * and 3 to 6. GetPointsEnumerator yields the rings' arrays in the order they were added.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;


namespace Fensarex.Pdf.DataExchangeModels
{
    public class Polygon : GraphicObject
    {
        private List<PointF> _points;
        private List<SubPolygon> _subPolygons;

        public Polygon()
        {
            _points = new List<PointF>();
            _subPolygons = new List<SubPolygon>();
        }

        public int SubPolygonsCount { get { return _subPolygons.Count; } }

        public bool IsEmpty { get { return _points.Count == 0; } }

        public void AddSubPolygon(PointF[] points)
        {
            // An empty array still adds a ring, with end index start - 1, and leaves IsEmpty true.
            int start = _points.Count;
            _points.AddRange(points);
            _subPolygons.Add(new SubPolygon(points, start, _points.Count - 1));
        }

        public IEnumerator GetPointsEnumerator()
        {
            List<PointF[]> list = new List<PointF[]>();
            foreach (SubPolygon sp in _subPolygons)
                list.Add(sp.Points);
            return list.GetEnumerator();
        }

        private class SubPolygon
        {
            public SubPolygon(PointF[] points, int startIndex, int endIndex)
            {
                Points = points;
                StartIndex = startIndex;
                EndIndex = endIndex;
            }

            public PointF[] Points { get; private set; }
            public int StartIndex { get; private set; }
            public int EndIndex { get; private set; }
        }
    }
}
