/*
 * Carries the create date string, serialized as the element's text content with no child elements.
 */
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Xmp
{
    public class Xmp_CreateDateType
    {
        private string _value;

        [XmlText()]
        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }
    }
}
