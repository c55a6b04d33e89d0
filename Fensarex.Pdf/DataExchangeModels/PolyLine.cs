/*
 * Chain of straight segments through an ordered point list that is filled in place, with a Closed
 * flag.
 */
using System.Collections.Generic;
using System.Drawing;


namespace Fensarex.Pdf.DataExchangeModels
{
    public class PolyLine : GraphicObject
    {
        public PolyLine()
        {
            Points = new List<PointF>();
        }

        public List<PointF> Points { get; private set; }

        public bool Closed { get; set; }
    }
}
