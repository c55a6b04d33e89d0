/*
 * Carries a modify date string as element text; XmpToString maps this type to ModifyDate.
 */
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Xmp
{
    public class Xmp_ModifyDateType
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
