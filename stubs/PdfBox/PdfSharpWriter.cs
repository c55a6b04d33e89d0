// Part of the stand-in for Apache PDFBox (see Cos.cs): PDDocument.save hands the document to PDFsharp.
// The COS objects built by the PDFBox-style calls become PDFsharp objects; PDFsharp writes the file
// (cross-reference table, trailer, document information).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using org.apache.pdfbox.cos;
using PdfSharp.Pdf;

namespace org.apache.pdfbox.pdmodel
{
    internal static class PdfSharpWriter
    {
        public static void Write(PDDocument document, Stream output)
        {
            var pdf = new PdfDocument();
            pdf.Version = (int)Math.Round(document.getDocument().getVersion() * 10);
            var converted = new Dictionary<COSBase, PdfItem>();

            foreach (var page in document.getPages())
            {
                var pdfPage = pdf.AddPage();
                foreach (var entry in page.getCOSObject().Entries)
                {
                    if (entry.Key.getName() == "Type" || entry.Key.getName() == "Parent")
                        continue;
                    pdfPage.Elements["/" + entry.Key.getName()] = Convert(entry.Value, pdf, converted);
                }
            }

            // Of the catalog, only optional content, metadata and output intents are copied into
            // the new file, so other catalog entries such as outlines or forms are not written;
            // PDFBox saves the document's whole catalog.
            var catalog = document.getDocumentCatalog();
            if (catalog.OCProperties != null)
                pdf.Internals.Catalog.Elements["/OCProperties"] = Convert(catalog.OCProperties.getCOSObject(), pdf, converted);
            if (catalog.Metadata != null)
                pdf.Internals.Catalog.Elements["/Metadata"] = Convert(catalog.Metadata.getCOSObject(), pdf, converted);
            if (catalog.OutputIntents.Count > 0)
            {
                var intents = new PdfArray(pdf);
                foreach (var intent in catalog.OutputIntents)
                    intents.Elements.Add(Convert(intent.getCOSObject(), pdf, converted));
                pdf.Internals.Catalog.Elements["/OutputIntents"] = intents;
            }

            var info = document.getDocumentInformation();
            foreach (var value in info.Values.Where(v => v.Value != null))
                pdf.Info.Elements["/" + value.Key] = new PdfString(value.Value, PdfStringEncoding.Unicode);
            if (info.CreationDate != null)
                pdf.Info.CreationDate = info.CreationDate.Value;

            pdf.Save(output, false);
        }

        /// <summary>
        /// Dictionaries and streams become indirect objects, each written once however often it is used.
        /// </summary>
        private static PdfItem Convert(COSBase value, PdfDocument pdf, Dictionary<COSBase, PdfItem> converted)
        {
            value = value is COSObject ? ((COSObject)value).getObject() : value;
            PdfItem result;
            if (value == null || value is COSNull)
                return PdfNull.Value;
            if (converted.TryGetValue(value, out result))
                return result;

            if (value is COSName)
                return new PdfName("/" + ((COSName)value).getName());
            if (value is COSInteger)
                return new PdfInteger(((COSInteger)value).intValue());
            if (value is COSNumber)
                return new PdfReal(((COSNumber)value).floatValue());
            if (value is COSBoolean)
                return new PdfBoolean(((COSBoolean)value).getValue());
            if (value is COSString)
                return new PdfString(new string(((COSString)value).getBytes().Select(b => (char)b).ToArray()), PdfStringEncoding.RawEncoding);
            if (value is COSArray)
            {
                var array = new PdfArray(pdf);
                foreach (var item in ((COSArray)value).Items)
                    array.Elements.Add(Convert(item, pdf, converted));
                return array;
            }
            if (value is COSDictionary)
            {
                var dict = new PdfDictionary(pdf);
                pdf.Internals.AddObject(dict);
                converted.Add(value, dict.Reference);
                foreach (var entry in ((COSDictionary)value).Entries)
                {
                    if (entry.Key.getName() != "Length")
                        dict.Elements["/" + entry.Key.getName()] = Convert(entry.Value, pdf, converted);
                }
                if (value is COSStream)
                    dict.CreateStream(((COSStream)value).Data);
                return dict.Reference;
            }
            return PdfNull.Value;
        }
    }
}
