/*
 * Root of the metadata packet. It is serialized as the xmpmeta element, with the toolkit string as
 * its xmptk attribute and one RDF child holding the descriptions.
 */
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Xmp
{
    [XmlRootAttribute("xmpmeta", Namespace = "adobe:ns:meta/")]
    public class XmpmetaType
    {
        private Rdf.RdfType _rdf;

        [XmlElement(ElementName = "RDF", Namespace = "http://www.w3.org/1999/02/22-rdf-syntax-ns#")]
        public Rdf.RdfType Rdf
        {
            get { return _rdf; }
            set { _rdf = value; }
        }


        private string _xmptk;

        [XmlAttribute("xmptk", Namespace = "adobe:ns:meta/")]
        public string Xmptk
        {
            get { return _xmptk; }
            set { _xmptk = value; }
        }

    }
}
