using System.Collections.Generic;

namespace Fensarex.Pdf.DataExchangeModels
{
    /// <summary>
    /// Holds the current container object. Each AddParameters call starts a new container, so
    /// earlier images are kept.
    /// </summary>
    public class BitmapContainerBuilder : ModelBuilder
    {
        BitmapContainer _bmpContainer = new BitmapContainer();

        public override void AddParameters(params object[] args)
        {
            _bmpContainer = new BitmapContainer();
            _bmpContainer.Bitmap = (System.Drawing.Bitmap) args[0];
            _bmpContainer.Location = (System.Drawing.PointF) args[1];
            _bmpContainer.ObjectSize = (System.Drawing.SizeF) args[2];
            IsActive = true;
        }

        public override List<BasicDataObject> CreateObjects()
        {
            List<BasicDataObject> objects = new List<BasicDataObject>();
            objects.Add(_bmpContainer);
            OnObjectCreated(_bmpContainer);
            IsActive = false;
            return objects;
        }
    }
}
