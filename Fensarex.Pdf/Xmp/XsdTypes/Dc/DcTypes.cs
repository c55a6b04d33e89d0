/*
 * Types that map Dublin Core title, creator and description for XML serialization. Each wraps a
 * list of RDF Alt or Seq containers from the Rdf namespace.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Dc
{
	public class Dc_TitleType
	{
		List<Rdf.Rdf_AltType> _elements;

		[XmlElement(ElementName = "Alt")]
		public List<Rdf.Rdf_AltType> Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}
	}

	public class Dc_CreatorType
	{
		List<Rdf.Rdf_SeqType> _elements;

		[XmlElement(ElementName = "Seq")]
		public List<Rdf.Rdf_SeqType> Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}
	}

	/// <summary>
	/// The description is mapped as an "Alt" here, not as a "Seq".
	/// </summary>
	public class Dc_DescriptionType
	{
		List<Rdf.Rdf_SeqType> _elements;

		/// <summary>
		/// Each li here becomes a plain string, unlike the title's LiType items.
		/// </summary>
		[XmlElement(ElementName = "Alt")]
		public List<Rdf.Rdf_SeqType> Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}
	}
}
