/*
 * Holds the RDF block's descriptions; each list item is serialized as a repeated Description
 * element with no wrapping list element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Rdf
{
    public class RdfType
    {
        private List<Rdf_DescriptionType> _descriptions;

        [XmlElement(ElementName = "Description")]
        public List<Rdf_DescriptionType> Descriptions
        {
            get { return _descriptions; }
            set { _descriptions = value; }
        }

    }
}
