/*
 * Computes and draws the outline of a bent mesh form and the cross sections of the bars that sit
 * on it. SetBentMeshForm loads the form through the base class and keeps the unbent measurement
 * and the cut-bar location. The two measurement getters then assign the form length and the unbent
 * measurement to the main or auxiliary direction, depending on which direction is bent.
 * DrawBentBarForm sends the leg geometry and then every bar of the bent direction's grid to the
 * editor. GetFormBarRepresentation and GetBarRepresentationOnLeg return the same geometry without
 * drawing it. Each bar is placed by its distance along the form and pushed off the outline by the
 * form radius plus the bar radius.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.Geometry;
using Fensarex.Grape;
using Fensarex.StrakonInterfaces.Mesh;

namespace Fensarex.StrakonDialogs
{
    class BentMeshForm : BendedBarForm
    {
        /// <summary>
        /// Extent of the mesh along the direction that is not bent; one of the two measurement
        /// getters returns it.
        /// </summary>
        double _unbentMeasurement;
        /// <summary>
        /// Selects the side of the outline that bar circles are moved to: 1, the default, gives a
        /// factor of -1, and any other value gives +1.
        /// </summary>
        int _locationCutBars;

        public BentMeshForm()
            : base()
        {
            this._numberOfFormLegs = 0;
            this._unbentMeasurement = 0.0;
            _locationCutBars = 1;
        }

        /// <summary>
        /// When the auxiliary direction is bent, the main direction is flat, so its maximum is the
        /// unbent measurement; otherwise it is the form length.
        /// </summary>
        public double GetMaxMainDirMeasurement()
        {
            if (this.BentDirectionLabel == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection)
                return this._unbentMeasurement;
            else
                return this.FormLength();
        }

        /// <summary>
        /// Mirror of GetMaxMainDirMeasurement: returns the form length when the auxiliary direction
        /// is bent, else the unbent measurement.
        /// </summary>
        public double GetMaxAuxDirMeasurement()
        {
            if (this.BentDirectionLabel == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection)
                return this.FormLength();
            else
                return this._unbentMeasurement;
        }

        public void SetBentMeshForm(DesignMeshDefinition meshDef, double diameterBentForm, double unbentMeasurement, double coordFactor)
        {
            // The mesh definition goes to the base class first; the cut-bar location read
            // afterwards decides the side bars are placed on in later drawing and representation
            // calls.
            base.SetBentBarForm(ref meshDef, coordFactor);
            this._unbentMeasurement = unbentMeasurement;
            this._locationCutBars = meshDef.LocationCutBars;
        }

        private double GetRelativeDiameterToBoldDrawStyle(double diameter)
        {
            // Scales a diameter by 0.09375 (0.1 * 3/8 * 2.5) to drawing size, so a diameter of 10
            // gives 0.9375. Bar diameters and the form diameter pass through the same factor, so
            // the offsets stay proportional.
            return diameter * 0.1 * 3.0/8.0 * 2.5;
        }

        public void DrawBentBarForm(DesignMeshViewAndEditor editor, DesignMeshGridEditor mainGrid, DesignMeshGridEditor auxGrid)
        {
            // Legs are emitted in order with no data object: straight legs become 3D segments at z
            // = 0 drawn bold, and arcs are drawn in normal style. A leg adds both a segment and an
            // arc if both geometry getters return one.
            for (int i = 0; i < this.NumberOfFormLegs; i++)
            {
                Leg leg = _formShape.Legs[i];
                Segment2D straightLeg = this.GetStraightLegGeometry(leg);
                
                if (straightLeg != null)
                {
                    List<Segment3D> list = new List<Segment3D>();
                    Segment3D seg = new Segment3D(new Point3D(straightLeg.GetVertex(0).X, straightLeg.GetVertex(0).Y, 0.0),
                        new Point3D(straightLeg.GetVertex(1).X, straightLeg.GetVertex(1).Y,0.0));
                    list.Add(seg);
                    editor.AddLinesEntityWithNumber(null, list, DrawStyle.Bold, false);  
                }
                Arc2D arc = GetCircularLegGeometry(leg);
                if (arc != null)
                {
                    List<Arc2D> list = new List<Arc2D>();
                    list.Add(arc);
                    editor.AddArcEntityWithNumber(null, list, DrawStyle.Normal, false);
                }
                
            }
            // Only the grid of the bent direction is used, and its bars are drawn as circles after
            // the legs.
            DesignMeshGridEditor grid = mainGrid;
            if (this.BentDirectionLabel == DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection) 
                grid = auxGrid;
            int count = grid.ListCount();
            for (int i = 0; i < count; i++)
            {
                DesignMeshData bar = grid.GetBarFromList(i);
                this.UpdateBarOnBentBarForm(editor, bar);
            }
        }

        private void UpdateBarOnBentBarForm(DesignMeshViewAndEditor editor, DesignMeshData bar)
        {
            // A zero or negative distance gives no position on the form, so nothing is drawn for
            // such a bar.
            double dist = bar.Distance.Value;
            if (dist <= 0.0)
                return;
            double diamBar = this.GetRelativeDiameterToBoldDrawStyle(bar.Diameter);
            
            bool twinBars = bar.KindOfBar == DesignMeshData.KindOfBarEnum.Twin || bar.KindOfBar == DesignMeshData.KindOfBarEnum.TwinInOne;
            Point2D pt = new Point2D(0.0, 0.0);
            
            // Writes the point at distance dist along the form into pt and returns the index of
            // the leg it falls on; a negative index skips the bar.
            int legIdx = this.GetFormCoordinatesOfDistance(dist, ref pt);
            // cBar is -1 when _locationCutBars is 1 and +1 otherwise, which flips every offset
            // below to the other side of the outline.
            double cBar = 1.0;
            if (this._locationCutBars == 1)
                cBar *= -1.0;
            if (legIdx >= 0)
            {
                Leg leg = _formShape.Legs[legIdx];
                Segment2D straightLeg = GetStraightLegGeometry(leg);
                if (straightLeg != null)
                {
                    Vector2D transVec = straightLeg.GetDirection().ToVector();
                    if (twinBars)
                    {
                        // A twin bar first moves back half a bar diameter along the leg. The
                        // second circle is later added one diameter forward, so the pair is
                        // centred on the computed point.
                        transVec *= (-diamBar * 0.5);
                        // cBar sets the side for both the outline term and the bar-radius
                        // term.
                        transVec += (straightLeg.GetDirection().ToVector().GetOrthogonal() *cBar * (this.GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm*0.5) + 0.5 * diamBar));
                        
                    }
                    else
                    {
                        // A single bar moves perpendicular to the leg by the scaled form radius
                        // plus the bar radius, so the circle touches the outline. Example: a bar
                        // diameter and a form diameter of 10 give 0.46875 + 0.46875 = 0.9375.
                        transVec = transVec.GetOrthogonal();
                        transVec *= (GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm * 0.5) + diamBar * 0.5) * cBar;
                    }
                    Transformation2D tr = Transformation2D.Translation(transVec);
                    pt = pt.Transform(tr);
                }
                Arc2D arc = GetCircularLegGeometry(leg);
                if (arc != null)
                {
                    // Radial unit vector from the arc centre through the point; on an arc, offsets
                    // run along this radius.
                    Vector2D transVec = new Direction2D(pt.X - arc.Circle.Center.X, pt.Y - arc.Circle.Center.Y).ToVector();
                    if (twinBars)
                    {
                        // For twins, a tangential half diameter is added before scaling. The whole
                        // sum, tangential part included, is then multiplied by the offset length
                        // and cBar.
                        Vector2D transVec2 = transVec.GetOrthogonal();
                        transVec2 *= (-diamBar * 0.5);
                        transVec += transVec2;
                        transVec *= (GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm * 0.5) + diamBar * 0.5) * cBar;
                        
                    }
                    else
                    {
                        transVec *= (GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm * 0.5) + diamBar * 0.5) * cBar;
                    }
                    Transformation2D tr = Transformation2D.Translation(transVec);
                    pt = pt.Transform(tr);
                }
                // The circle is passed together with the bar itself, whereas the legs are added
                // with no data object.
                double rad = diamBar * 0.5;
                List<Circle2D> list = new List<Circle2D>();
                Circle2D circ = new Circle2D(pt, rad);
                list.Add(circ);
                editor.AddCircleEntityWithNumber(bar, list, DrawStyle.Normal, true);

                // The second twin circle lies one bar diameter further along the leg direction or
                // the tangent from the first circle.
                if (twinBars)
                {

                    // On an arc leg the tangent at the point is used instead of the leg
                    // direction.
                    Vector2D legVec = straightLeg != null ? straightLeg.GetDirection().ToVector() : new Direction2D(pt.X - arc.Circle.Center.X, pt.Y - arc.Circle.Center.Y).ToVector().GetOrthogonal();
                    Vector2D transVec = legVec * diamBar;
                    Transformation2D tr = Transformation2D.Translation(transVec);
                    pt = pt.Transform(tr);

                    circ = new Circle2D(pt, rad);
                    list = new List<Circle2D>();
                    list.Add(circ);
                    editor.AddCircleEntityWithNumber(bar, list, DrawStyle.Normal, true);                    
                }
            }
        }

        /// <summary>
        /// Returns the outline in leg order as a mixed list of Segment3D and Arc2D objects, so
        /// callers must check the type of each item.
        /// </summary>
        public List<Object> GetFormBarRepresentation()
        {
            List<Object> list = new List<Object>();
            for (int i = 0; i < this.NumberOfFormLegs; i++)
            {
                Leg leg = _formShape.Legs[i];
                Segment2D straightLeg = GetStraightLegGeometry(leg);
                if (straightLeg != null)
                {                   
                    Segment3D seg = new Segment3D(new Point3D(straightLeg.GetVertex(0).X, straightLeg.GetVertex(0).Y, 0.0),
                        new Point3D(straightLeg.GetVertex(1).X, straightLeg.GetVertex(1).Y, 0.0));
                    list.Add(seg);
                    
                }
                Arc2D arc = GetCircularLegGeometry(leg);
                if (arc != null)
                {                    
                    list.Add(arc);                 
                }

            }          
            return list;
        }

        /// <summary>
        /// Computes the same bar circles as UpdateBarOnBentBarForm but returns them instead of
        /// drawing them. It returns null for a non-positive distance or when no leg holds the
        /// distance, one circle for a single bar and two for twin kinds.
        /// </summary>
        public List<Circle2D> GetBarRepresentationOnLeg(DesignMeshData bar)
        {
            
            double dist = bar.Distance.Value;
            if (dist <= 0.0)
                return null;
            double diamBar = this.GetRelativeDiameterToBoldDrawStyle(bar.Diameter);

            bool twinBars = bar.KindOfBar == DesignMeshData.KindOfBarEnum.Twin || bar.KindOfBar == DesignMeshData.KindOfBarEnum.TwinInOne;
            Point2D pt = new Point2D(0.0, 0.0);

            int legIdx = this.GetFormCoordinatesOfDistance(dist, ref pt);
            double cBar = 1.0;

            if (this._locationCutBars == 1)
            {                
                cBar *= -1.0;
            }
            if (legIdx >= 0)
            {
                Leg leg = _formShape.Legs[legIdx];
                Segment2D straightLeg = GetStraightLegGeometry(leg);
                if (straightLeg != null)
                {
                    Vector2D transVec = straightLeg.GetDirection().ToVector();
                    if (twinBars)
                    {
                        transVec *= (-diamBar * 0.5);
                        transVec += (straightLeg.GetDirection().ToVector().GetOrthogonal() * cBar * (this.GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm * 0.5) + 0.5 * diamBar));

                    }
                    else
                    {
                        transVec = transVec.GetOrthogonal();
                        transVec *= (GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm * 0.5) + diamBar * 0.5) * cBar;
                    }
                    Transformation2D tr = Transformation2D.Translation(transVec);
                    pt = pt.Transform(tr);
                }
                Arc2D arc = GetCircularLegGeometry(leg);
                if (arc != null)
                {
                    // On arcs, both offset branches here also multiply by _formOrientation from
                    // the base class, which UpdateBarOnBentBarForm does not.
                    Vector2D transVec = new Direction2D(pt.X - arc.Circle.Center.X, pt.Y - arc.Circle.Center.Y).ToVector();
                    if (twinBars)
                    {
                        Vector2D transVec2 = transVec.GetOrthogonal();
                        transVec2 *= (-diamBar * 0.5);
                        transVec += transVec2;
                        transVec *= (GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm * 0.5) + diamBar * 0.5) * cBar * this._formOrientation;

                    }
                    else
                    {
                        transVec *= (GetRelativeDiameterToBoldDrawStyle(this.DiameterBentForm * 0.5) + diamBar * 0.5) * cBar * this._formOrientation ;
                    }
                    Transformation2D tr = Transformation2D.Translation(transVec);
                    pt = pt.Transform(tr);
                }
                double rad = diamBar * 0.5;
               
                List<Circle2D> list = new List<Circle2D>();
                Circle2D circ = new Circle2D(pt, rad);
                list.Add(circ);

                if (twinBars)
                {

                    Vector2D legVec = straightLeg != null ? straightLeg.GetDirection().ToVector() : new Direction2D(pt.X - arc.Circle.Center.X, pt.Y - arc.Circle.Center.Y).ToVector().GetOrthogonal();
                    Vector2D transVec = legVec * diamBar;
                    Transformation2D tr = Transformation2D.Translation(transVec);
                    pt = pt.Transform(tr);

                    circ = new Circle2D(pt, rad);
                    // Both circles of a twin pair go into one returned list, whereas the drawing
                    // method adds each circle as its own entity.
                    list.Add(circ);    
                }
                return list;
            }
            return null;
        }

    }
}
