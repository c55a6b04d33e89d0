/*
 * XML serialization bindings for RDF containers and the rdf:Description node used in XMP metadata.
 * Seq holds plain string li items. Alt holds LiType items whose text lands in Value. Description
 * exposes namespaced attributes for identifiers and for PDF/A part and conformance.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Rdf
{
	public class Rdf_SeqType
	{
		List<String> _elements;

		[XmlElement(ElementName = "li")]
		public List<String> Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}
	}

	public class Rdf_AltType
	{
		List<LiType> _elements;

		[XmlElement(ElementName = "li")]
		public List<LiType> Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}

		public class LiType
		{
			string _value;

			[XmlText]
			public string Value
			{
				get { return _value; }
				set { _value = value; }
			}
		}
	}

	public class Rdf_DescriptionType
	{

		List<Object> _elements;
		String _about;
		string _documentID;
		string _format;
		string _part;
		string _conformance;

		/// <summary>
		/// With no mapping attribute, XmlSerializer treats this list as a wrapper element named
		/// Elements whose children are typed as object.
		/// </summary>
		public List<Object> Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}

		[XmlAttribute(AttributeName = "about", Namespace = "http://www.w3.org/1999/02/22-rdf-syntax-ns#")]
		public String About
		{
			get { return _about; }
			set { _about = value; }
		}
		[XmlAttribute(AttributeName = "DocumentID", Namespace = "http://ns.adobe.com/xap/1.0/mm/")]
		public string DocumentID
		{
			get { return _documentID; }
			set { _documentID = value; }
		}

		[XmlAttribute(AttributeName = "format", Namespace = "http://purl.org/dc/elements/1.1/")]
		public string Format
		{
			get { return _format; }
			set { _format = value; }
		}

		/// <summary>
		/// Part and Conformance are both read as attributes in the same PDF/A identification
		/// namespace URI.
		/// </summary>
		[XmlAttribute(AttributeName = "part", Namespace = "http://www.aiim.org/pdfa/ns/id/")]
		public string Part
		{
			get { return _part; }
			set { _part = value; }
		}
		[XmlAttribute(AttributeName = "conformance", Namespace = "http://www.aiim.org/pdfa/ns/id/")]
		public string Conformance
		{
			get { return _conformance; }
			set { _conformance = value; }
		}
	}
}
