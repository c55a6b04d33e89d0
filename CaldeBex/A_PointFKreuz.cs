/*
 * Holds a centre point, up to four optional arm points (left, right, top, bottom) and a rectangle.
 * The Rel properties fall back to the centre when an arm is unset, and GetPoints collects
 * whichever points are set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace CaldeBex
{
    class PointFKreuz
    {
        private PointF? pointMitt;
        private PointF? pointL;
        private PointF? pointR;
        private PointF? pointT;
        private PointF? pointB;

        RectangleF bereich;

        public PointFKreuz() { }
        public PointFKreuz(PointF? mittPoint)
        {
            PointMitt = mittPoint;
        }

        public PointF? PointMitt { get => pointMitt; set => pointMitt = value; }
        public PointF? PointL { get => pointL; set => pointL = value; }
        /// <summary>
        /// When PointL is null, the getter returns PointMitt and the setter overwrites PointMitt,
        /// so assigning RelPointL never creates PointL. For example, with only a centre at (5,5),
        /// setting RelPointL to (1,1) moves the centre to (1,1).
        /// </summary>
        public PointF? RelPointL
        {
            get => PointL == null ? PointMitt : (PointF)PointL;
            set
            {
                if (PointL != null) PointL = value;
                else PointMitt = value;
            }
        }
        public PointF? PointR { get => pointR ; set => pointR = value; }
        /// <summary>
        /// Same fallback to PointMitt as RelPointL, for the right arm.
        /// </summary>
        public PointF? RelPointR
        {
            get => PointR == null ? PointMitt : (PointF)PointR;
            set
            {
                if (PointR != null) PointR = value;
                else PointMitt = value;
            }
        }
        public PointF? PointT { get => pointT; set => pointT = value; }
        public PointF? RelPointT
        {
            get => PointT == null ? PointMitt : (PointF)PointT;
            set
            {
                if (PointT != null) PointT = value;
                else PointMitt = value;
            }
        }
        public PointF? PointB { get => pointB ; set => pointB = value; }
        public PointF? RelPointB
        {
            get => PointB == null ? PointMitt : (PointF)PointB;
            set
            {
                if (PointB != null) PointB = value;
                else PointMitt = value;
            }
        }
        public RectangleF Bereich { get => bereich; set => bereich = value; }

        /// <summary>
        /// Points are added in the order centre, L, R, T, B, and unset ones are skipped, so an
        /// index does not identify a fixed arm. Returns null rather than an empty array when no
        /// point is set.
        /// </summary>
        public PointF[] GetPoints()
        {

            List<PointF> p = new List<PointF> ();

            if(PointMitt != null)
            {
                p.Add((PointF)PointMitt);
            }
            if (PointL != null)
            {
                p.Add((PointF)PointL);
            }
            if (PointR != null)
            {
                p.Add((PointF)PointR);
            }
            if (PointT != null)
            {
                p.Add((PointF)PointT);
            }
            if (PointB != null)
            {
                p.Add((PointF)PointB);
            }
            return (p.Count > 0) ? p.ToArray() : null;
        }
    }

    enum Richt { R, L, T, B }

}
