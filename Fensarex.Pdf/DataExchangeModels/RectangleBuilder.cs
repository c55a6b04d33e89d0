/*
 * Builds one Rectangle from two corner points. AddParameters stores the first point as location
 * and the difference as size, replacing any earlier call, so (1,1) and (5,4) give a 4 by 3 size.
 * CreateObjects returns that single Rectangle, raises ObjectCreated and clears IsActive.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class RectangleBuilder : ModelBuilder
    {
        private PointF _location;
        private SizeF _size;

        public override void AddParameters(params object[] args)
        {
            PointF p1 = (PointF) args[0];
            PointF p2 = (PointF) args[1];

            _location = p1;
            _size = new SizeF(p2.X - p1.X, p2.Y - p1.Y);
            IsActive = true;
        }

        public override List<BasicDataObject> CreateObjects()
        {
            List<BasicDataObject> list = new List<BasicDataObject>();
            Rectangle rect = new Rectangle(_location, _size);
            list.Add(rect);
            OnObjectCreated(rect);
            IsActive = false;
            return list;
        }
    }
}
