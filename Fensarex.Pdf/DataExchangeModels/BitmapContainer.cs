/*
 * One bitmap together with the location it is placed at and its drawn size.
 */
using System.Drawing;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class BitmapContainer : BasicDataObject
    {
        public Bitmap Bitmap { get; set; }
        public SizeF ObjectSize { get; set; }
        public PointF Location { get; set; }
    }
}
