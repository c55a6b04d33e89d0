/*
 * Collects an axis-aligned rectangle that encloses 2D points or other boxes. Each box keeps four
 * extremes. The default constructor starts with inverted limits, so combining it with + simply
 * takes the other box's bounds. asPolygon turns the result into four corner points, given either
 * as absolute coordinates or as a start point followed by relative steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class BBox2D
    {
        /// <summary>
        /// Empty box: min values start at MaxValue and max values at MinValue, so any box combined
        /// with it by + replaces all four limits.
        /// </summary>
        public BBox2D()
        {
            _minx = double.MaxValue;
            _miny = double.MaxValue;
            _maxx = double.MinValue;
            _maxy = double.MinValue;
        }

        public BBox2D(double x, double y)
        {
            _minx = x;
            _miny = y;
            _maxx = x;
            _maxy = y;
        }

        public BBox2D(Point2D pt)
        {
            _minx = pt.X;
            _miny = pt.Y;
            _maxx = pt.X;
            _maxy = pt.Y;
        }

        private double _minx;
        private double _miny;
        private double _maxx;
        private double _maxy;

        /// <summary>
        /// Union of both boxes. For example, (0,0)-(1,1) + (2,-1)-(3,0) gives (0,-1)-(3,1). The
        /// object initializer runs after the default constructor, so the inverted start values are
        /// always overwritten.
        /// </summary>
        public static BBox2D operator + (BBox2D a, BBox2D b)
        {
            return new BBox2D
            {
                _minx = Math.Min(a._minx, b._minx),
                _miny = Math.Min(a._miny, b._miny),
                _maxx = Math.Max(a._maxx, b._maxx),
                _maxy = Math.Max(a._maxy, b._maxy)
            };
        }

        public Polygon2D asPolygon(bool withDeltaValues)
        {
            List<Point2D> pts = new List<Point2D>();

            // Delta form: the first point is the lower-left corner, and each later point is an
            // offset from the previous one, tracing right, up, then left. For example, box
            // (1,2)-(4,6) gives (1,2), (3,0), (0,4), (-3,0).
            if (withDeltaValues)
            {
                pts.Add(new Point2D{X = _minx, Y = _miny});
                pts.Add(new Point2D{X = _maxx-_minx, Y = 0});
                pts.Add(new Point2D{X = 0, Y = _maxy-_miny});
                pts.Add(new Point2D{X = _minx-_maxx, Y = 0});
            }
            else
            {
                // Absolute form: the corners run counter-clockwise, starting at lower-left.
                pts.Add(new Point2D{X = _minx, Y = _miny});
                pts.Add(new Point2D{X = _maxx, Y = _miny});
                pts.Add(new Point2D{X = _maxx, Y = _maxy});
                pts.Add(new Point2D{X = _minx, Y = _maxy});
            }

            return new Polygon2D {Vertex = pts};
        }
    }
}
