// Stand-in for Apache xmpbox (org.apache.xmpbox), the XMP metadata classes the PDF/A export calls.
// The schemas only hold the values; XmpSerializer hands them to Fensarex.Pdf's own Xmp.XmpHandler,
// which writes the XMP packet.
using System;
using System.Collections.Generic;
using org.apache.xmpbox.schema;
using Fensarex.Pdf.Xmp;

namespace org.apache.xmpbox
{
    public class XMPMetadata
    {
        internal DublinCoreSchema DublinCore { get; private set; }
        internal AdobePDFSchema AdobePdf { get; private set; }
        internal XMPBasicSchema Basic { get; private set; }
        internal PDFAIdentificationSchema PdfaIdentification { get; private set; }

        private XMPMetadata()
        {
        }

        public static XMPMetadata createXMPMetadata()
        {
            return new XMPMetadata();
        }

        /// <summary>
        /// Each createAndAdd call here stores its schema in one slot, so a second call replaces the
        /// first, whereas xmpbox adds every new schema to the metadata's list.
        /// </summary>
        public DublinCoreSchema createAndAddDublinCoreSchema()
        {
            return DublinCore = new DublinCoreSchema();
        }

        public AdobePDFSchema createAndAddAdobePDFSchema()
        {
            return AdobePdf = new AdobePDFSchema();
        }

        public XMPBasicSchema createAndAddXMPBasicSchema()
        {
            return Basic = new XMPBasicSchema();
        }

        public PDFAIdentificationSchema createAndAddPFAIdentificationSchema()
        {
            return PdfaIdentification = new PDFAIdentificationSchema();
        }
    }
}

namespace org.apache.xmpbox.schema
{
    public class DublinCoreSchema
    {
        internal string Title;
        internal List<string> Creators = new List<string>();
        internal string Description;

        public void setTitle(string title) { Title = title; }
        public void addCreator(string creator) { Creators.Add(creator); }
        public void setDescription(string description) { Description = description; }
    }

    public class AdobePDFSchema
    {
        internal string Producer;
        internal string Keywords;

        public void setProducer(string producer) { Producer = producer; }
        public void setKeywords(string keywords) { Keywords = keywords; }
    }

    public class XMPBasicSchema
    {
        internal java.util.Calendar CreateDate;
        internal java.util.Calendar ModifyDate;
        internal string CreatorTool;

        public void setCreateDate(java.util.Calendar date) { CreateDate = date; }
        public void setModifyDate(java.util.Calendar date) { ModifyDate = date; }
        public void setCreatorTool(string creatorTool) { CreatorTool = creatorTool; }
    }

    public class PDFAIdentificationSchema
    {
        internal java.lang.Integer Part;
        internal string Conformance;

        public void setPart(java.lang.Integer part) { Part = part; }
        public void setConformance(string conformance) { Conformance = conformance; }
    }
}

namespace org.apache.xmpbox.xml
{
    public class XmpSerializer
    {
        /// <summary>
        /// Writes the packet of all schemas as one rdf:Description.
        /// </summary>
        public void serialize(XMPMetadata metadata, java.io.OutputStream os, bool withXpacket)
        {
            // withXpacket is ignored here, so the bytes written are whatever
            // XmpHandler.XmpToByteArray gives for either value, while xmpbox adds the xpacket
            // begin and end instructions only when it is true.
            var handler = new XmpHandler();
            var pdfa = metadata.PdfaIdentification;
            var description = handler.ActivateRdfDescription(pdfa == null || pdfa.Part == null ? null : pdfa.Part.ToString(),
                pdfa == null ? null : pdfa.Conformance, Guid.NewGuid().ToString());
            var dc = metadata.DublinCore;
            if (dc != null)
            {
                if (dc.Title != null)
                    description.Elements.Add(handler.ActivateTitle(dc.Title));
                foreach (var creator in dc.Creators)
                    description.Elements.Add(handler.ActivateCreator(creator));
                if (dc.Description != null)
                    description.Elements.Add(handler.ActivateDescription(dc.Description));
            }
            var pdf = metadata.AdobePdf;
            if (pdf != null)
            {
                if (pdf.Producer != null)
                    description.Elements.Add(handler.ActivateProducer(pdf.Producer));
                if (pdf.Keywords != null)
                    description.Elements.Add(new Fensarex.Pdf.Xmp.XsdTypes.Pdf.Pdf_KeywordsType { Value = pdf.Keywords });
            }
            var basic = metadata.Basic;
            if (basic != null)
            {
                if (basic.CreatorTool != null)
                    description.Elements.Add(handler.ActivateCreatorTool(basic.CreatorTool));
                if (basic.CreateDate != null)
                    description.Elements.Add(handler.ActivateCreateDate(basic.CreateDate.Value));
                if (basic.ModifyDate != null)
                    description.Elements.Add(new Fensarex.Pdf.Xmp.XsdTypes.Xmp.Xmp_ModifyDateType { Value = handler.ActivateCreateDate(basic.ModifyDate.Value).Value });
            }
            handler.XmpMeta.Rdf.Descriptions.Add(description);
            os.write(handler.XmpToByteArray());
        }
    }
}
