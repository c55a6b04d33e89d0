/*
 * Base for the exchanged drawing objects, holding a layer name and a free Tag value.
 */
namespace Fensarex.Pdf.DataExchangeModels
{
    public abstract class BasicDataObject
    {
        protected BasicDataObject()
        {
            
        }

        public string LayerName { get; set; }
        public object Tag { get; set; }
    }
}
