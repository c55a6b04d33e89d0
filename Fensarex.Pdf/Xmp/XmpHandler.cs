/*
 * Builds an XMP metadata packet in memory and writes it out as text or UTF-8 bytes. A new handler
 * holds an xmpmeta root with an empty description list. Callers create a description with
 * ActivateRdfDescription, add the objects made by the other Activate methods to its Elements, add
 * the description to XmpMeta.Rdf.Descriptions, and then read XmlString or XmpToByteArray. During
 * serialization each element object gets its XML name and namespace from its type, and the result
 * is wrapped in xpacket processing instructions.
 */
using System;
using System.IO;
using Fensarex.Pdf.Xmp.XsdTypes.Xmp;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using Fensarex.Pdf.Xmp.XsdTypes.Dc;
using Fensarex.Pdf.Xmp.XsdTypes.Pdf;
using Fensarex.Pdf.Xmp.XsdTypes.Rdf;

namespace Fensarex.Pdf.Xmp
{
    public class XmpHandler
    {
        /// <summary>
        /// Root object that XmpToString serializes; ActivateXmp fills it in the constructor.
        /// </summary>
        private XsdTypes.Xmp.XmpmetaType _xmpmeta = new XsdTypes.Xmp.XmpmetaType();

        /// <summary>
        /// Shared by all handlers. The first XmpToString builds it from that call's overrides, and
        /// later calls reuse it even though they build fresh overrides.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        public XsdTypes.Xmp.XmpmetaType XmpMeta
        {
            get { return _xmpmeta; }
        }

        public XmpHandler()
        {
            ActivateXmp();
        }

        
        public void XmpFromByteArray(byte[] bytes)
        {
        }

        /// <summary>
        /// Returns null rather than an empty array when there is no root or the text is empty.
        /// Otherwise it returns the UTF-8 bytes from GetBytes, which carry no byte-order mark.
        /// </summary>
        public byte[] XmpToByteArray()
        {
            byte[] xmpPacketDataAsByteArray = null;
            UTF8Encoding encoding = new UTF8Encoding();
            string xmpPacketDataAsString = XmpToString();
            if (!string.IsNullOrEmpty(xmpPacketDataAsString))
            { 
                xmpPacketDataAsByteArray = encoding.GetBytes(xmpPacketDataAsString);
            }
            return xmpPacketDataAsByteArray;
        }

        public string XmlString
        {
            get { return XmpToString(); }
        }

        private string XmpToString()
        {
            if (_xmpmeta == null)
                return null;
            
            // Rdf_DescriptionType.Elements is a list of plain objects, so the serializer needs one
            // XmlElement entry per type to choose the element name and namespace. An object of a
            // type not listed here makes Serialize fail.
            XmlAttributes attrs = new XmlAttributes();

            
            XmlElementAttribute xeaModifyDate = new XmlElementAttribute();
            xeaModifyDate.ElementName = "ModifyDate";
            xeaModifyDate.Namespace = "http://ns.adobe.com/xap/1.0/";
            xeaModifyDate.Type = typeof(XsdTypes.Xmp.Xmp_ModifyDateType);
            attrs.XmlElements.Add(xeaModifyDate);
            
            XmlElementAttribute xeaCreateDate = new XmlElementAttribute();
            xeaCreateDate.ElementName = "CreateDate";
            xeaCreateDate.Namespace = "http://ns.adobe.com/xap/1.0/";
            xeaCreateDate.Type = typeof(XsdTypes.Xmp.Xmp_CreateDateType);
            attrs.XmlElements.Add(xeaCreateDate);


            XmlElementAttribute xeaCreatorTool = new XmlElementAttribute();
            xeaCreatorTool.ElementName = "CreatorTool";
            xeaCreatorTool.Namespace = "http://ns.adobe.com/xap/1.0/";
            xeaCreatorTool.Type = typeof(XsdTypes.Xmp.Xmp_CreatorToolType);
            attrs.XmlElements.Add(xeaCreatorTool);

            
            XmlElementAttribute xeaProducer = new XmlElementAttribute();
            xeaProducer.ElementName = "Producer";
            xeaProducer.Namespace = "http://ns.adobe.com/pdf/1.4/";
            xeaProducer.Type = typeof(XsdTypes.Pdf.Pdf_ProducerType);
            attrs.XmlElements.Add(xeaProducer);

            
            XmlElementAttribute xeaKeywords = new XmlElementAttribute();
            xeaKeywords.ElementName = "Keywords";
            xeaKeywords.Namespace = "http://ns.adobe.com/pdf/1.4/";
            xeaKeywords.Type = typeof(XsdTypes.Pdf.Pdf_KeywordsType);
            attrs.XmlElements.Add(xeaKeywords);


            

            // The Dublin Core element names are lowercase, unlike the xmp and pdf ones above.
            XmlElementAttribute xeaTitle = new XmlElementAttribute();
            xeaTitle.ElementName = "title";
            xeaTitle.Namespace = "http://purl.org/dc/elements/1.1/";
            xeaTitle.Type = typeof(XsdTypes.Dc.Dc_TitleType);
            attrs.XmlElements.Add(xeaTitle);

            XmlElementAttribute xeaCreator = new XmlElementAttribute();
            xeaCreator.ElementName = "creator";
            xeaCreator.Namespace = "http://purl.org/dc/elements/1.1/";
            xeaCreator.Type = typeof(XsdTypes.Dc.Dc_CreatorType);
            attrs.XmlElements.Add(xeaCreator);

            
            XmlElementAttribute xeaDescription = new XmlElementAttribute();
            xeaDescription.ElementName = "description";
            xeaDescription.Namespace = "http://purl.org/dc/elements/1.1/";
            xeaDescription.Type = typeof(XsdTypes.Dc.Dc_DescriptionType);
            attrs.XmlElements.Add(xeaDescription);


            // Create an XmlAttributeOverrides and add the XmlAttributes object to it.
            XmlAttributeOverrides xOver = new XmlAttributeOverrides();
            // The overrides apply only to the Elements member of Rdf_DescriptionType.
            xOver.Add(typeof(XsdTypes.Rdf.Rdf_DescriptionType), "Elements", attrs);
            
            // Fixed prefixes make elements come out with these short names instead of generated
            // ones.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("x", "adobe:ns:meta/");
            ns.Add("rdf", "http://www.w3.org/1999/02/22-rdf-syntax-ns#");
            ns.Add("xmp", "http://ns.adobe.com/xap/1.0/");
            ns.Add("pdf", "http://ns.adobe.com/pdf/1.4/");
            ns.Add("dc", "http://purl.org/dc/elements/1.1/");
            ns.Add("xapMM", "http://ns.adobe.com/xap/1.0/mm/");
            ns.Add("pdfaid", "http://www.aiim.org/pdfa/ns/id/");

            // Built with overrides, so the serializer and its dynamic assembly are produced once
            // and reused.
            if (_xmlSerializer == null)
                _xmlSerializer = new XmlSerializer(typeof(XmpmetaType), xOver);
            XmlSerializer xmlSerializer = _xmlSerializer;
            StringBuilder sb = new StringBuilder();
            // The invariant culture keeps number and date formatting independent of the machine's
            // settings while writing.
            StringWriter sw = new StringWriter(sb, CultureInfo.InvariantCulture);
            xmlSerializer.Serialize(sw, _xmpmeta, ns);
            string res = sb.ToString();

            // java recognize headers (header must be first! between comments)
            Regex regexHeader = new Regex("<\\?xml .*\\?>");
            // The serializer's XML declaration is replaced by the xpacket begin instruction, so
            // the packet starts with it. The pattern matches the declaration on its single line.
            res = regexHeader.Replace(res,
                                                     "<?xpacket begin=\"\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>");

            // Add PackageWrapper end
            res += "<?xpacket end=\"w\"?>";

            return res;
        }

        
        /// <summary>
        /// Удаляем из памяти все Rdf-ноды
        /// </summary>
        public void ResetXmp()
        {
            // Only the descriptions are cleared. The root and its xmptk attribute stay, so the
            // handler can be filled again.
            _xmpmeta.Rdf.Descriptions.Clear();
        }

        private void ActivateXmp()
        {
            // Written as the xmptk attribute of the root.
            _xmpmeta.Xmptk = "XMP toolkit 2.9.1-13, framework 1.6";

            _xmpmeta.Rdf = new RdfType();
            _xmpmeta.Rdf.Descriptions = new List<Rdf_DescriptionType>();
        }

        /// <summary>
        /// The document id gets the prefix "uuid:", and Elements starts empty for the Activate
        /// results. For example, docId "abc" gives DocumentID "uuid:abc".
        /// </summary>
        public XsdTypes.Rdf.Rdf_DescriptionType ActivateRdfDescription(string part, string conformance, string docId)
        {
            return new XsdTypes.Rdf.Rdf_DescriptionType
                       {
                           Part = part, Conformance = conformance, DocumentID = "uuid:" + docId,
                           Elements = new List<object>()
                       };
        }

        /// <summary>
        /// Nests the value as a single li inside one Alt inside the title element.
        /// </summary>
        public XsdTypes.Dc.Dc_TitleType ActivateTitle(string value)
        {
            var alt = new XsdTypes.Rdf.Rdf_AltType.LiType();
            alt.Value = value;
            
            var alts = new XsdTypes.Rdf.Rdf_AltType();
            alts.Elements = new List<Rdf_AltType.LiType>();
            alts.Elements.Add(alt);

            var dcTitleType = new Dc_TitleType();
            dcTitleType.Elements = new List<Rdf_AltType>();
            dcTitleType.Elements.Add(alts);

            return dcTitleType;
        }

        /// <summary>
        /// Creator and description both nest the value as a single item in one Seq.
        /// </summary>
        public Dc_CreatorType ActivateCreator(string value)
        {
            var seq = new XsdTypes.Rdf.Rdf_SeqType();
            seq.Elements = new List<string>();
            seq.Elements.Add(value);

            var dcCreatorType = new Dc_CreatorType();
            dcCreatorType.Elements = new List<XsdTypes.Rdf.Rdf_SeqType>();
            dcCreatorType.Elements.Add(seq);

            return dcCreatorType;
        }

        public Dc_DescriptionType ActivateDescription(string value)
        {
            var seq = new XsdTypes.Rdf.Rdf_SeqType();
            seq.Elements = new List<string>();
            seq.Elements.Add(value);

            var dcDescriptionType = new Dc_DescriptionType();
            dcDescriptionType.Elements = new List<XsdTypes.Rdf.Rdf_SeqType>();
            dcDescriptionType.Elements.Add(seq);

            return dcDescriptionType;
        }

        public XsdTypes.Pdf.Pdf_ProducerType ActivateProducer(string value)
        {
            return new XsdTypes.Pdf.Pdf_ProducerType{ Value = value};
        }

        public Xmp_CreatorToolType ActivateCreatorTool(string value)
        {
            return new Xmp_CreatorToolType{ Value = value};
        }

        /// <summary>
        /// Builds a local time in sortable form followed by its UTC offset. For example, 2 hours
        /// ahead gives "...T10:00:00+02:00". The offset has hours and minutes only.
        /// </summary>
        public Xmp_CreateDateType ActivateCreateDate(DateTime value)
        {
            var xmpCreateDateType = new Xmp_CreateDateType();
            var part1 = value.ToString("s");
            // The offset is taken for that date in the current time zone, so daylight saving
            // shows. Duration() makes both parts positive so the sign is written once, and offset
            // seconds are dropped. For example, −5:30 gives "-05:30".
            var offset = TimeZone.CurrentTimeZone.GetUtcOffset(value);
            var part2 = (offset < TimeSpan.Zero ? "-" : "+") + string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", offset.Duration().Hours, offset.Duration().Minutes);
            xmpCreateDateType.Value = part1 + part2;

            return xmpCreateDateType;
        }

        /// <summary>
        /// Serializes a sample description and discards the text.
        /// </summary>
        public void Test1()
        {
            Test1__InitializeXmpmeta();
            XmpToString();
        }

        /// <summary>
        /// Each call appends one more description to the root, so repeated calls accumulate.
        /// </summary>
        private void Test1__InitializeXmpmeta()
        {
            var rdfDescriptionType = ActivateRdfDescription("1", "B", "c7736815-a39f-4fc3-bdae-ea1a83bd7ec5");
            object element = ActivateTitle("Test Title");
            rdfDescriptionType.Elements.Add(element);
            element = ActivateCreator("Test Autor");
            rdfDescriptionType.Elements.Add(element);
            element = ActivateDescription("Test Description");
            rdfDescriptionType.Elements.Add(element);
            element = ActivateProducer("Test Producer");
            rdfDescriptionType.Elements.Add(element);
            element = ActivateCreatorTool("Test Creator");
            rdfDescriptionType.Elements.Add(element);
            element = ActivateCreateDate(DateTime.Now);
            rdfDescriptionType.Elements.Add(element);
            _xmpmeta.Rdf.Descriptions.Add(rdfDescriptionType);
        }

    }

}
