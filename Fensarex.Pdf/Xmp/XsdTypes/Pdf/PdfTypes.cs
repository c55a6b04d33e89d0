/*
 * Text-only XML bindings for the PDF producer and keywords values; each maps the element's inner
 * text to Value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Fensarex.Pdf.Xmp.XsdTypes.Pdf
{
	public class Pdf_ProducerType
	{ 
		string _value;

		[XmlText()]
		public String Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}

	public class Pdf_KeywordsType
	{
		string _value;

		[XmlText()]
		public String Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}
}
