/*
 * Collects path steps into typed point groups and turns them into PolyLine, CubicBezierCurve or
 * Rectangle objects. Each AddParameters call passes a group type followed by points or point
 * lists. Consecutive Line steps share one group; any other step opens a new group that begins with
 * the previous group's last point, so the segments join. CreateObjects walks the groups in the
 * order they were added and raises ObjectCreated for each object it builds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class PathBuilder : ModelBuilder
    {
        private List<PointF> _points = new List<PointF>();
        private Type _objectType = typeof(PolyLine);

        private List<PointsGroup> _groups = new List<PointsGroup>();
        private int _lastGroupIndex = -1;

        public override void AddParameters(params object[] args)
        {
            // Index of the newest group, or -1 before the first call.
            _lastGroupIndex = _groups.Count - 1;

            if (_lastGroupIndex != -1)
            {
                int numPointsInLastGroup = _groups[_lastGroupIndex].Points.Count - 1;
                // Only two Line steps in a row merge, and then only args[1] is appended. Here
                // args[0] must be a PointsGroupTypes value because it is cast directly.
                if (_groups[_lastGroupIndex].GroupType == (PointsGroupTypes)args[0] && _groups[_lastGroupIndex].GroupType == PointsGroupTypes.Line)
                {
                    _groups[_lastGroupIndex].Points.Add((PointF)args[1]);
                }
                else
                {
                    CreateNewGroup(args);

                    // Example: after (Line, p0) and (Line, p1) the group is [p0, p1]; a later
                    // (BezierNoP1, c2, p3) opens [p1, c2, p3]. The very first group gets no
                    // inserted point, so a curve that starts a path must carry its own start
                    // point.
                    if (numPointsInLastGroup >= 0)
                    {
                        // CreateNewGroup has already moved _lastGroupIndex to the new group, so
                        // the previous group sits at _lastGroupIndex - 1.
                        PointF lastGroupLastPoint = _groups[_lastGroupIndex - 1].Points[numPointsInLastGroup];
                        _groups[_lastGroupIndex].Points.Insert(0, lastGroupLastPoint);
                    }

                    
                }
            }
            else
            {
                CreateNewGroup(args);
            }
            IsActive = true;
        }

        /// <summary>
        /// Reads args by type, in order: a PointsGroupTypes value sets the type, and a PointF or
        /// IList&lt;PointF&gt; appends points. Other values are skipped, and without a type
        /// argument the group stays NotDefined.
        /// </summary>
        private void CreateNewGroup(object[] args)
        {
            PointsGroup group = new PointsGroup();
            _groups.Add(group);

            foreach (object arg in args)
            {
                if (arg is PointsGroupTypes)
                {
                    group.GroupType = (PointsGroupTypes) arg;
                }
                else if (arg is PointF)
                {
                    group.Points.Add((PointF) arg);
                }
                else if (arg is IList<PointF>)
                {
                    group.Points.AddRange((IList<PointF>) arg);
                }
            }
            _lastGroupIndex = _groups.Count - 1;
        }

        public override List<BasicDataObject> CreateObjects()
        {
            List<BasicDataObject> list = new List<BasicDataObject>();

            BasicDataObject obj = null;

            foreach (PointsGroup group in _groups)
            {
                switch (group.GroupType)
                {
                    case PointsGroupTypes.Line:
                        obj = new PolyLine();
                        (obj as PolyLine).Points.AddRange(group.Points);
                        break;
                    // Bezier needs four points in order: start, first control, second control,
                    // end.
                    case PointsGroupTypes.Bezier:
                        obj = new CubicBezierCurve();
                        (obj as CubicBezierCurve).StartPoint = group.Points[0];
                        (obj as CubicBezierCurve).StartControl = group.Points[1];
                        (obj as CubicBezierCurve).EndControl = group.Points[2];
                        (obj as CubicBezierCurve).EndPoint = group.Points[3];
                        break;
                    // BezierNoP1 has three points, and the start point doubles as the first
                    // control point, so [p1, c2, p3] gives controls p1 and c2.
                    case PointsGroupTypes.BezierNoP1:
                        obj = new CubicBezierCurve();
                        (obj as CubicBezierCurve).StartPoint = group.Points[0];
                        (obj as CubicBezierCurve).StartControl = group.Points[0];
                        (obj as CubicBezierCurve).EndControl = group.Points[1];
                        (obj as CubicBezierCurve).EndPoint = group.Points[2];
                        break;
                    // BezierNoP2 has three points, and the end point doubles as the second control
                    // point.
                    case PointsGroupTypes.BezierNoP2:
                        obj = new CubicBezierCurve();
                        (obj as CubicBezierCurve).StartPoint = group.Points[0];
                        (obj as CubicBezierCurve).StartControl = group.Points[1];
                        (obj as CubicBezierCurve).EndControl = group.Points[2];
                        (obj as CubicBezierCurve).EndPoint = group.Points[2];
                        break;
                    // Two corners: the location is the first, and the size is their difference.
                    // For example, (0,0) and (4,3) give a 4 by 3 rectangle; a second corner to the
                    // left or below yields a negative size.
                    case PointsGroupTypes.Rectangle:
                        PointF location = group.Points[0];
                        SizeF size = new SizeF(group.Points[1].X - group.Points[0].X, group.Points[1].Y - group.Points[0].Y);
                        obj = new DataExchangeModels.Rectangle(location, size);
                        break;
                    case PointsGroupTypes.NotDefined:
                        break;
                }
                if (obj != null)
                {
                    OnObjectCreated(obj);
                    list.Add(obj);

                    
                }
            }
             
            IsActive = false;
            return list;
        }

        /// <summary>
        /// NotDefined is 0, the default type of a new group; the Bezier variants share the 20s.
        /// </summary>
        public enum PointsGroupTypes
        {
            NotDefined,
            Line = 10,
            Bezier = 20,
            BezierNoP1 = 21,
            BezierNoP2 = 22,
            Rectangle = 30
        }

        /// <summary>
        /// One run of points and the type that decides how CreateObjects reads them; the list is
        /// created once and filled in place.
        /// </summary>
        private class PointsGroup
        {
            public PointsGroup()
            {
                Points = new List<PointF>();
            }

            public PointsGroupTypes GroupType { get; set; }
            public List<PointF> Points { get; private set; }
        }

       
    }
}
