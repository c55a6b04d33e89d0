/*
 * Wraps the leg list of a mesh's bent shape so it can be measured and sampled as one continuous
 * bar. SetBentBarForm takes the shape from a DesignMeshDefinition, sums the total length and sets
 * an orientation sign from how circular legs meet their neighbours. Every other query reads that
 * stored shape, so SetBentBarForm must run first. Per-leg accessors check the index with
 * IsValidLeg and return false or 0 when it is out of range. GetFormCoordinatesOfDistance walks the
 * legs in order to find the point at a given distance, and GetExpandedFormLines lays the straight
 * legs end to end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Fensarex.StrakonInterfaces.Mesh;
using Fensarex.Geometry;


namespace Fensarex.StrakonDialogs
{
   internal class BendedBarForm
   {
        // Attributes and definitions 
        public const int MAXFORMLEGS = 20; 
      
        // Kind and number of legs
        protected int _numberOfFormLegs;

        // Length of the form
        protected double _formLength;

        // Shape of the sketch
        protected BarShape _formShape; 
        

        #region C o n s t r u c t o r   &   s t u f f
        // Coordinate factor for zoom 
        private double _coordFactor;
        /// <summary>
        /// Starts at 1 and is reset to 1 by SetBentBarForm. It becomes -1 there when a circular
        /// leg's end point lies more than 0.1 from its neighbour's end point, and it is not set
        /// back to 1 later in that call.
        /// </summary>
        public double _formOrientation;
        /// <summary>
        /// Definisce un oggetto vuoto
        /// </summary>
        public BendedBarForm()
        {
            // _formShape stays null here, so leg queries need SetBentBarForm first. The zoom
            // factor starts at 1, so GetFormCoordinatesOfDistance scales distances only by its 0.1
            // factor.
            _numberOfFormLegs = 0;
            _formLength = 0;
            _coordFactor = 1.0 ;
            _formOrientation = 1.0;
        }
        
       
        // a leg is straight
        private bool IsStraightLeg(int legNumber)
        {
            // A leg counts as straight when it carries StraightLegData, and an out-of-range index
            // gives false. Callers test this before the circular case, so a leg holding both kinds
            // of data is treated as straight.
            if (IsValidLeg(legNumber))
            {
                if (_formShape.Legs[legNumber].StraightLegData == null)
                { return false; }
                else
                { return true; }
            }
            return false;
        }
        // A leg is circular
        private bool IsCircularLeg(int legNumber)
        {
            // Mirror of IsStraightLeg, keyed on CircularLegData instead.
            if (IsValidLeg(legNumber))
            {
                if (_formShape.Legs[legNumber].CircularLegData == null)
                { return false; }
                else
                { return true; }
            }
            return false;
        }
        private bool IsValidLeg(int legNumber)
        {  // Leg also is one
            // Valid indexes run from 0 to Legs.Count - 1. This reads _formShape, so it also
            // depends on SetBentBarForm having run.
            if (legNumber >= 0 && legNumber < _formShape.Legs.Count) { return true;  }
            else { return false; }
        }

        /// <summary>
        /// Imposta l'oggetto
        /// </summary>
        /// <param name="meshDef"></param>
        public void SetBentBarForm(ref DesignMeshDefinition meshDef, double coordFactor)
        {
            // A shape with more than MAXFORMLEGS legs is rejected before anything is stored, so
            // the object keeps whatever shape, factor and length it had before.
            if (meshDef.Shape.Legs.Count > MAXFORMLEGS) { return; }
            _formShape = meshDef.Shape;
            _coordFactor = coordFactor;
            _numberOfFormLegs = meshDef.Shape.Legs.Count;
            // Length and orientation restart for each new shape, and the loop below rebuilds them.
            _formLength = 0;
            _formOrientation = 1; 
            for (int i =0;i < _numberOfFormLegs ;i++)
            {
                // Straight data wins when a leg has both kinds, and a leg with neither adds
                // nothing to the length.
                Segment2D straightLeg = GetStraightLegGeometry(_formShape.Legs[i]);
                Arc2D circularLeg = GetCircularLegGeometry(_formShape.Legs[i]);
                if (straightLeg != null)
                {
                    // Straight lengths are made absolute before summing. For example, straight
                    // legs of 10 and 20 plus an arc of 15.7 give a form length of 45.7.
                    _formLength += Math.Abs(straightLeg.GetLength());
                }
                else if (circularLeg != null)
                {
                    _formLength += circularLeg.GetLength();

                    // Sets the orientation that have to be considered
                    if (_numberOfFormLegs > 1 )
                    {
                        // A circular leg is compared with a neighbour only when one exists. The
                        // first leg is compared with leg 1 (Math.Min gives 1 because there is more
                        // than one leg), and any later leg is compared with the one before it.
                        Point2D pcircEnd = circularLeg.Circle.GetPoint (circularLeg.TargetAngle);
                        int k = 0;
                        if (i == 0) {  k = Math.Min(_numberOfFormLegs, i+1); }
                        else {   k = Math.Max( 0, i-1);   }
                        // The arc's target-angle point is compared with the neighbour's end point.
                        // If the arc ends at (0,0) and the straight neighbour ends at (5,0), the
                        // gap of 5 exceeds the 0.1 tolerance and the sign flips to -1.
                        if (IsStraightLeg(k))
                        {
                            StraightLegData L = _formShape.Legs[k].StraightLegData;
                            Point2D pStart = new Point2D(L.XEndLeg, L.YEndLeg);
                            if (Math.Abs ( pStart.GetDistance(pcircEnd)) >0.1) { _formOrientation = -1; }
                        }
                        else 
                        {
                            // A neighbour that is not straight is read as an arc, and its own
                            // target-angle point is used for the comparison.
                            Arc2D arcStart = GetCircularLegGeometry(_formShape.Legs[k]);
                            if (Math.Abs(arcStart.Circle.GetPoint(arcStart.TargetAngle).GetDistance(pcircEnd)) > 0.1)
                            { _formOrientation = -1; }
                        }
                    }
                }
            }
        }
         
        #endregion

        #region properties

        public int NumberOfFormLegs
        {
            get { return _numberOfFormLegs; }
        }
            /// <summary>
            /// Diameter of the bent form
            /// </summary>
        public double DiameterBentForm
        {
            get
            {
                return _formShape.DiameterBentForm;
            }
        }
        /// <summary>
        /// Z Coordinate of the leg shapeLegNumber
        /// </summary>
        /// <param name="legNumber"></param>
        /// <returns></returns>
        public double GetZCoordOfLeg(int legNumber)
        {
            // An invalid index yields 0, which cannot be told apart from a leg lying at Z 0.
            if (IsValidLeg(legNumber))  
            {
                return _formShape.Legs[legNumber].ZCoord;
            }
            return 0;
        }
        /// <summary>
        /// BentDirection
        /// </summary>
        public int BentDirection 
        { 
            get { return _formShape.BentDirection; }
        }
        public DesignMeshCreateDialog.BarDirectionName BentDirectionLabel
        { get {
                // Only BentDirection 1 maps to MainDirection, and 0 or any other value gives
                // AuxiliaryDirection. The label is therefore not a cast of the integer, since
                // MainDirection's enum value is 0.
                if (_formShape.BentDirection == 1)
                      { return  DesignMeshCreateDialog.BarDirectionName.MainDirection ; }
                else  { return  DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection; }
             } 
        }

        /// <summary>
        /// Radius of a leg
        /// </summary>
        /// <param name="legNumber"></param>
        /// <returns></returns>
        public double GetRadiusLeg(int legNumber)
        {
            // Straight legs and invalid indexes both return a radius of 0.
            if (IsValidLeg(legNumber))
            {    CircularLegData cL = _formShape.Legs[legNumber].CircularLegData;
                if (cL != null) { return cL.Radius; }
            }
            return 0;

        }
        
        /// <summary>
        /// Returns the definition of a leg
        /// </summary>
        /// <param name="legNumber"></param>
        /// <param name="line"> a polygon</param>
        /// <returns></returns>
        public  bool GetFormLeg(int legNumber, ref Segment2D line)
        {
            // Only a straight leg fills line. A circular leg returns false and leaves line as it
            // was passed in.
            if (!IsValidLeg(legNumber)) { return false; }
            if (IsStraightLeg(legNumber))
            {
                StraightLegData sLeg = _formShape.Legs[legNumber].StraightLegData;
                line = new Segment2D (
                    new Point2D(sLeg.XBeginLeg, sLeg.YBeginLeg),
                    new Point2D(sLeg.XEndLeg, sLeg.YEndLeg));
                return true;
            }
            return false;
        }
            /// <summary>
        /// Returns the definition of a leg 
        /// </summary>
        /// <param name="legNumber"></param>
        /// <param name="circle"></param>
        /// <returns></returns>
        public bool GetFormLeg(int legNumber, ref Circle2D circle)
        {
            // Returns false for straight legs. Otherwise the circle is rebuilt from its centre
            // plus the points at its start and end angles.
            if (!IsValidLeg(legNumber)) { return false; }
            if (IsStraightLeg(legNumber)) { return false; }
            CircularLegData cLeg = _formShape.Legs[legNumber].CircularLegData;
            Point2D pointA, pointB;
            GetPointsDefiningLegCircle(cLeg, out pointA, out pointB);
             circle = new Circle2D (
                new Point2D(cLeg.XCenter, cLeg.YCenter),
                pointA, pointB);
            return true;
        }
        public void GetPointsDefiningLegCircle(CircularLegData circularLeg, out Point2D pointA, out Point2D pointB)
        {
            // Angles are in radians about the centre. With centre (0,0) and radius 2, a start
            // angle of 0 and an end angle of π/2 give pointA (2,0) and pointB (0,2).
            pointA = new Point2D((circularLeg.XCenter + Math.Cos(circularLeg.StartAngle) * circularLeg.Radius),
                                           (circularLeg.YCenter + Math.Sin(circularLeg.StartAngle) * circularLeg.Radius));
            pointB = new Point2D((circularLeg.XCenter + Math.Cos(circularLeg.EndAngle) * circularLeg.Radius),
                                                    (circularLeg.YCenter + Math.Sin(circularLeg.EndAngle) * circularLeg.Radius));
        }


        
        #endregion

        #region  F o r m     G e o m e t r y    definitions

        
        /// <summary>
        /// FormLength
        /// </summary>
        /// <returns></returns>
        public double FormLength()
        {
            // This is the value cached by SetBentBarForm, and it is 0 before that method runs.
            return _formLength;
        }
      

        /// <summary>
        /// Returns the geometry of a straight leg
        /// (if it is not a straight leg, it returns null)
        /// </summary>
        /// <param name="leg"></param>
        /// <returns></returns>
        public  Segment2D GetStraightLegGeometry(Leg leg)
        {
            StraightLegData sLeg = leg.StraightLegData;
            // Returns null for any leg without straight data, which is how SetBentBarForm tells
            // the leg kinds apart.
            if (sLeg == null) { return null; }
            return new Segment2D (
            new Point2D(sLeg.XBeginLeg, sLeg.YBeginLeg),
            new Point2D(sLeg.XEndLeg, sLeg.YEndLeg));
        }
        /// <summary>
        /// Geometry of a circular leg 
        /// </summary>
        /// <param name="leg"></param>
        /// <returns></returns>
        public  Arc2D GetCircularLegGeometry(Leg leg)
        {
            CircularLegData cLeg = leg.CircularLegData;
            if (cLeg == null) { return null; }
            // The arc is stored as a start angle plus a sweep. For example, start 0.5 and end 2.0
            // give a sweep of 1.5.
            double LTarget = cLeg.EndAngle - cLeg.StartAngle;
            return new Arc2D(new Circle2D(new Point2D(cLeg.XCenter, cLeg.YCenter),cLeg.Radius),
                       cLeg.StartAngle, LTarget);
        }
        /// <summary>
        /// Length of a leg
        /// </summary>
        /// <param name="legNumber"></param>
        /// <returns></returns>
        public double GetLegLength(int legNumber)
        {
            // Returns 0 for an invalid index or for a leg carrying neither kind of data. Unlike in
            // SetBentBarForm, the straight length is not made absolute here.
            if (!IsValidLeg(legNumber)) { return 0; }
            Leg leg = _formShape.Legs[legNumber];
            Segment2D straightLeg;
            if (IsStraightLeg(legNumber))
            {
                straightLeg = GetStraightLegGeometry(leg);
                if (straightLeg == null) { return 0; }
                return straightLeg.GetLength();
            }
            Arc2D circularLeg = GetCircularLegGeometry(leg);
            if (circularLeg == null) { return 0 ; }
            return circularLeg.GetLength();
        }

        /// <summary>
        /// Returns the physical dimension of the Form
        /// </summary>
        /// <param name="xDim"></param>
        /// <param name="yDim"></param>
        /// <param name="zDim"></param>
        public  void getPhysicalDimensionOfForm(ref double xDim, ref double yDim, ref double zDim)
        {
            // The outputs are maxima of absolute coordinates, so they measure extent from the
            // origin rather than between extremes: a leg from (-3,2) to (5,1) gives xDim 5 and
            // yDim 2. Circular legs are skipped, and a form with no legs leaves all three at 0.
            xDim = 0;
            yDim = 0;
            zDim = 0;
            for (int legNumber = 0; legNumber < _numberOfFormLegs; legNumber++)
            {
                Leg leg = _formShape.Legs[legNumber];

                if (leg.CircularLegData == null)
                {
                    Segment2D straightLeg = GetStraightLegGeometry(leg);
                    xDim = Math.Max(xDim, Math.Abs(straightLeg.GetVertex(0).X));
                    xDim = Math.Max(xDim, Math.Abs(straightLeg.GetVertex(1).X));
                    yDim = Math.Max(yDim, Math.Abs(straightLeg.GetVertex(0).Y));
                    yDim = Math.Max(yDim, Math.Abs(straightLeg.GetVertex(1).Y));
                    zDim = Math.Max(zDim, Math.Abs(_formShape.Legs[legNumber].ZCoord));
                }
            }
        }

        #endregion


        /// <summary>
        /// Point of a given distance along the form
        /// </summary>
        /// <param name="distance"></param> (mm)
        /// <param name="pointOnForm"></param>
        /// <returns>success</returns>
        public int GetFormCoordinatesOfDistance(double distance, ref Point2D pointOnForm )
        {
            // Check if dist_leg is less than distance
            double accumulatedLength =0;
            // Distance is referred to the form
            double formDistance =  distance*0.1/_coordFactor ;
            // Mesh is given in mm
            for (int legNumber = 0; legNumber < _numberOfFormLegs; legNumber++)
            {
                // The first leg whose running total reaches formDistance holds the point, at
                // formDistance minus the lengths of the earlier legs. With formDistance =
                // distance*0.1/_coordFactor, distance 250 and factor 1 give 25. With legs of 10
                // and 20, that puts the point 15 along leg 1 from its first vertex.
                Leg leg = _formShape.Legs[legNumber];
                if (IsStraightLeg(legNumber))
                {
                    accumulatedLength += GetLegLength(legNumber);
                    if (accumulatedLength >= formDistance)
                    {
                        Segment2D segment = GetStraightLegGeometry(leg);
                        Vector2D dist = segment.GetDirection().ToVector();
                        // Nothing precedes leg 0, so the full formDistance is its offset; the else
                        // branch would give the same value there.
                        if (legNumber == 0) { dist *=  formDistance ; }
                        else { dist *= formDistance - (accumulatedLength - segment.GetLength()); }
                        Point2D ptemp = segment.GetVertex(0) + dist;
                        pointOnForm = segment.GetVertex(0) + dist;
                        // The return value is the index of the leg holding the point, not a
                        // success flag.
                        return legNumber;
                    }
                }
                else // it is circular
                {
                    accumulatedLength += GetLegLength(legNumber);
                    if (accumulatedLength >= formDistance)
                    {
                        Arc2D arc = GetCircularLegGeometry(leg);
                        // The difference is the arc length already covered up to the point, and
                        // dividing by the radius turns it into radians: 5 covered on radius 10 is
                        // 0.5. It is applied from the source angle in the arc's turning direction.
                        double  arcAngle = (formDistance - (accumulatedLength - arc.GetLength()))/ (arc.Circle.Radius);
                        // The integer value of the arc's Orientation multiplies the swept angle,
                        // so it decides which way from SourceAngle the point moves.
                        int orient = (int)arc.Orientation;
                        arcAngle = arc.SourceAngle + orient * arcAngle;

                        pointOnForm = arc.Circle.GetPoint(arcAngle);
                        return legNumber;
                    }
                }
            }
            // A distance beyond the whole form returns -1 and leaves pointOnForm unchanged.
            return -1;
        }

        /// <summary>
        /// Obtains the form lines expanded back - only straight.
        /// </summary>
        /// <param name="expandedFormLines"></param>
        public void GetExpandedFormLines(List<Segment2D> expandedFormLines)
        {
            // Appends to the caller's list without clearing it. Straight legs are laid end to end
            // from the origin, along x for a main-direction bend and along y otherwise. For
            // example, lengths 10 and 20 give (0,0)-(10,0) and (10,0)-(30,0).
            double accLength = 0;
            Circle2D circularLeg = new Circle2D(new Point2D(0,0), 0.0);
            Segment2D straightLeg = new Segment2D(new Point2D(0,0), new Point2D(0,0));
            for (int leg =0; leg <NumberOfFormLegs; leg++)
            {
                if (GetFormLeg(leg, ref straightLeg))
                {
                    double legLength = straightLeg.GetLength();
                    Segment2D gleg;
                    if (BentDirectionLabel == DesignMeshCreateDialog.BarDirectionName.MainDirection)
                    {
                        gleg = new Segment2D(new Point2D(accLength, 0), new Point2D(accLength + legLength, 0));
                    }
                    else
                    {
                        gleg = new Segment2D(new Point2D(0, accLength), new Point2D(0, accLength + legLength));
                    }
                    accLength += legLength; 
                    expandedFormLines.Add(gleg);
                }
                else
                {
             
                    // Circular legs add no segment and no length, and the circle read here is not
                    // used further.
                    GetFormLeg(leg, ref circularLeg);
                }
            }
        }


    }
}
