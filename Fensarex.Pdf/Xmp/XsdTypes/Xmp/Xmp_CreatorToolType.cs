/*
 * Carries the creator tool name, serialized as the element's plain text content.
 */
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Xmp
{
    public class Xmp_CreatorToolType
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
