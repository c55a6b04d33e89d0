// Part of the stand-in for Apache PDFBox (see Cos.cs): the document, page, resource and content-stream
// classes of org.apache.pdfbox.pdmodel that Fensarex.Pdf calls. A new document is kept as COS objects
// and written by PDFsharp on save (PdfSharpWriter.cs); a loaded one is read through PdfPig.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using org.apache.pdfbox.cos;
using org.apache.pdfbox.pdmodel.common;
using org.apache.pdfbox.pdmodel.documentinterchange.markedcontent;
using org.apache.pdfbox.pdmodel.font;
using org.apache.pdfbox.pdmodel.graphics;
using org.apache.pdfbox.pdmodel.graphics.color;
using org.apache.pdfbox.pdmodel.graphics.form;
using org.apache.pdfbox.pdmodel.graphics.image;
using org.apache.pdfbox.pdmodel.graphics.optionalcontent;
using org.apache.pdfbox.pdmodel.graphics.state;

namespace org.apache.pdfbox.pdmodel
{
    public class PDDocument
    {
        private readonly COSDocument _document = new COSDocument();
        private readonly PDPageTree _pages;
        private readonly PDDocumentInformation _information = new PDDocumentInformation();
        private readonly PDDocumentCatalog _catalog = new PDDocumentCatalog();
        private PdfBoxReader _reader;

        public PDDocument()
        {
            _pages = new PDPageTree(null);
        }

        /// <summary>
        /// Only the six text entries of the information dictionary are copied, and the catalog
        /// stays empty, so getOCProperties gives null and no metadata or output intents are read,
        /// where PDFBox reads them from the file.
        /// </summary>
        private PDDocument(PdfBoxReader reader)
        {
            _reader = reader;
            _pages = new PDPageTree(reader);
            _document.setVersion(reader.Version);
            var info = reader.Information;
            _information.setTitle(info.Title);
            _information.setAuthor(info.Author);
            _information.setSubject(info.Subject);
            _information.setKeywords(info.Keywords);
            _information.setCreator(info.Creator);
            _information.setProducer(info.Producer);
        }

        /// <summary>
        /// Reads a PDF file; an input that is no PDF throws.
        /// </summary>
        public static PDDocument load(java.io.InputStream input)
        {
            byte[] bytes = input.ReadToEnd();
            input.close();
            return new PDDocument(PdfBoxReader.Open(bytes));
        }

        public void addPage(PDPage page)
        {
            _pages.Add(page);
        }

        public PDPageTree getPages()
        {
            return _pages;
        }

        public int getNumberOfPages()
        {
            return _pages.getCount();
        }

        public PDPage getPage(int pageIndex)
        {
            return _pages.get(pageIndex);
        }

        public PDDocumentInformation getDocumentInformation()
        {
            return _information;
        }

        public PDDocumentCatalog getDocumentCatalog()
        {
            return _catalog;
        }

        public COSDocument getDocument()
        {
            return _document;
        }

        public void save(java.io.OutputStream output)
        {
            PdfSharpWriter.Write(this, output._stream);
        }

        public void close()
        {
            if (_reader != null)
            {
                _reader.Dispose();
                _reader = null;
            }
        }
    }

    public class PDPageTree : IEnumerable<PDPage>
    {
        private readonly List<PDPage> _pages = new List<PDPage>();
        private readonly PdfBoxReader _reader;

        internal PDPageTree(PdfBoxReader reader)
        {
            _reader = reader;
            if (reader != null)
                _pages.AddRange(new PDPage[reader.PageCount]);
        }

        internal void Add(PDPage page)
        {
            _pages.Add(page);
        }

        public int getCount()
        {
            return _pages.Count;
        }

        public PDPage get(int index)
        {
            if (_pages[index] == null)
                _pages[index] = _reader.GetPage(index);
            return _pages[index];
        }

        public IEnumerator<PDPage> GetEnumerator()
        {
            for (int i = 0; i < _pages.Count; i++)
                yield return get(i);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class PDDocumentInformation
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        internal java.util.Calendar CreationDate { get; private set; }

        internal IEnumerable<KeyValuePair<string, string>> Values
        {
            get { return _values; }
        }

        private void Set(string key, string value)
        {
            // A null value is stored under its key and still listed by Values, where PDFBox's
            // setters remove the entry for null.
            _values[key] = value;
        }

        private string Get(string key)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : null;
        }

        public void setTitle(string title) { Set("Title", title); }
        public void setAuthor(string author) { Set("Author", author); }
        public void setSubject(string subject) { Set("Subject", subject); }
        public void setKeywords(string keywords) { Set("Keywords", keywords); }
        public void setCreator(string creator) { Set("Creator", creator); }
        public void setProducer(string producer) { Set("Producer", producer); }
        public void setCreationDate(java.util.Calendar date) { CreationDate = date; }

        public string getTitle() { return Get("Title"); }
        public string getAuthor() { return Get("Author"); }
        public string getSubject() { return Get("Subject"); }
        public string getKeywords() { return Get("Keywords"); }
        public string getCreator() { return Get("Creator"); }
        public string getProducer() { return Get("Producer"); }
    }

    public class PDDocumentCatalog
    {
        private readonly List<PDOutputIntent> _outputIntents = new List<PDOutputIntent>();

        internal PDMetadata Metadata { get; private set; }

        internal PDOptionalContentProperties OCProperties { get; private set; }

        internal IList<PDOutputIntent> OutputIntents
        {
            get { return _outputIntents; }
        }

        public void setMetadata(PDMetadata metadata)
        {
            Metadata = metadata;
        }

        public void addOutputIntent(PDOutputIntent outputIntent)
        {
            _outputIntents.Add(outputIntent);
        }

        public void setOCProperties(PDOptionalContentProperties ocProperties)
        {
            OCProperties = ocProperties;
        }

        public PDOptionalContentProperties getOCProperties()
        {
            return OCProperties;
        }
    }

    public class PDPage
    {
        private readonly COSDictionary _dict;
        private readonly PDRectangle _mediaBox;
        private readonly PDRectangle _cropBox;
        private readonly PDResources _resources;

        public PDPage(PDRectangle mediaBox)
        {
            _dict = new COSDictionary();
            _dict.setItem(COSName.TYPE, COSName.getPDFName("Page"));
            _dict.setItem("MediaBox", mediaBox.ToCOSArray());
            _mediaBox = mediaBox;
            _cropBox = mediaBox;
            _resources = new PDResources();
            _dict.setItem("Resources", _resources.getCOSObject());
        }

        internal PDPage(COSDictionary dict, PDRectangle mediaBox, PDRectangle cropBox, int rotation, PdfBoxReader reader)
        {
            _dict = dict;
            _mediaBox = mediaBox;
            _cropBox = cropBox;
            _dict.setItem("Rotate", new COSInteger(rotation));
            // Resources may be inherited from the page tree.
            COSDictionary node = dict;
            COSDictionary resources = null;
            while (node != null && resources == null)
            {
                resources = node.getDictionaryObject("Resources") as COSDictionary;
                node = node.getDictionaryObject("Parent") as COSDictionary;
            }
            _resources = new PDResources(resources ?? new COSDictionary(), reader);
        }

        public COSDictionary getCOSObject()
        {
            return _dict;
        }

        public void setUserUnit(float userUnit)
        {
            _dict.setItem(COSName.USER_UNIT, new COSFloat(userUnit));
        }

        public float getUserUnit()
        {
            var value = _dict.getDictionaryObject(COSName.USER_UNIT) as COSNumber;
            return value != null && value.floatValue() > 0 ? value.floatValue() : 1.0f;
        }

        public void setRotation(int rotation)
        {
            _dict.setItem("Rotate", new COSInteger(rotation));
        }

        public int getRotation()
        {
            var value = _dict.getDictionaryObject("Rotate") as COSNumber;
            return value != null ? value.intValue() : 0;
        }

        public PDResources getResources()
        {
            return _resources;
        }

        public PDRectangle getMediaBox()
        {
            return _mediaBox;
        }

        public PDRectangle getCropBox()
        {
            return _cropBox;
        }

        public PDRectangle getBBox()
        {
            return _cropBox;
        }

        public PDRectangle getTrimBox()
        {
            var trim = _dict.getDictionaryObject("TrimBox") as COSArray;
            return trim != null ? PDRectangle.FromCOSArray(trim) : _cropBox;
        }

        /// <summary>
        /// The page's content streams in their order.
        /// </summary>
        public java.util.Iterator getContentStreams()
        {
            var streams = new java.util.ArrayList();
            var contents = _dict.getDictionaryObject("Contents");
            if (contents is COSStream)
            {
                streams.add(new PDStream((COSStream)contents));
            }
            else if (contents is COSArray)
            {
                var array = (COSArray)contents;
                for (int i = 0; i < array.size(); i++)
                {
                    if (array.getObject(i) is COSStream)
                        streams.add(new PDStream((COSStream)array.getObject(i)));
                }
            }
            return streams.iterator();
        }

        internal void AddContentStream(COSStream stream)
        {
            var contents = _dict.getDictionaryObject("Contents") as COSArray;
            if (contents == null)
            {
                contents = new COSArray();
                _dict.setItem("Contents", contents);
            }
            contents.add(stream);
        }
    }

    /// <summary>
    /// A resource dictionary. Resources added while writing get the names F1, Im1, oc1 and so on.
    /// </summary>
    public class PDResources
    {
        private readonly COSDictionary _dict;
        private readonly PdfBoxReader _reader;
        private readonly Dictionary<COSName, PDFont> _fonts = new Dictionary<COSName, PDFont>();

        public PDResources()
            : this(new COSDictionary(), null)
        {
        }

        internal PDResources(COSDictionary dict, PdfBoxReader reader)
        {
            _dict = dict;
            _reader = reader;
        }

        public COSDictionary getCOSObject()
        {
            return _dict;
        }

        private COSDictionary Category(string kind)
        {
            return _dict.getDictionaryObject(kind) as COSDictionary;
        }

        private COSBase Lookup(string kind, COSName name)
        {
            var category = Category(kind);
            return category == null ? null : category.getDictionaryObject(name);
        }

        private java.util.ArrayList Names(string kind)
        {
            var category = Category(kind);
            return category == null ? new java.util.ArrayList() : category.keySet();
        }

        public java.util.ArrayList getFontNames()
        {
            return Names("Font");
        }

        public java.util.ArrayList getExtGStateNames()
        {
            return Names("ExtGState");
        }

        public java.util.ArrayList getPropertiesNames()
        {
            return Names("Properties");
        }

        public java.util.ArrayList getXObjectNames()
        {
            return Names("XObject");
        }

        public PDFont getFont(COSName name)
        {
            PDFont font;
            if (!_fonts.TryGetValue(name, out font))
            {
                // Without a reader, as on a new document, a font that is in the dictionary but was
                // not added through Add gives null, and that null is cached, where PDFBox builds
                // the font from its dictionary.
                font = _reader != null ? _reader.LoadFont(_dict, name) : null;
                _fonts[name] = font;
            }
            return font;
        }

        public PDExtendedGraphicsState getExtGState(COSName name)
        {
            var dict = Lookup("ExtGState", name) as COSDictionary;
            return dict == null ? null : new PDExtendedGraphicsState(dict);
        }

        public PDPropertyList getProperties(COSName name)
        {
            var dict = Lookup("Properties", name) as COSDictionary;
            if (dict == null)
                return null;
            if (dict.getDictionaryObject(COSName.TYPE) == COSName.OCG)
                return new PDOptionalContentGroup(dict);
            return new PDPropertyList(dict);
        }

        public PDXObject getXObject(COSName name)
        {
            var stream = Lookup("XObject", name) as COSStream;
            if (stream == null)
                return null;
            var subtype = stream.getDictionaryObject("Subtype") as COSName;
            if (subtype != null && subtype.getName() == "Image")
                return new PDImageXObject(stream, _reader);
            if (subtype != null && subtype.getName() == "Form")
                return new PDFormXObject(stream, _reader);
            return null;
        }

        internal COSName Add(PDFont font)
        {
            var name = Add("Font", "F", font.getCOSObject());
            _fonts[name] = font;
            return name;
        }

        internal COSName Add(PDXObject xObject)
        {
            return Add("XObject", xObject is PDImageXObject ? "Im" : "Form", xObject.getCOSObject());
        }

        internal COSName Add(PDPropertyList properties)
        {
            return Add("Properties", "oc", properties.getCOSObject());
        }

        private COSName Add(string kind, string prefix, COSBase value)
        {
            var category = Category(kind);
            if (category == null)
            {
                category = new COSDictionary();
                _dict.setItem(kind, category);
            }
            var existing = category.getKeyForValue(value);
            if (existing != null)
                return existing;
            int n = category.size() + 1;
            while (category.containsKey(prefix + n))
                n++;
            var key = COSName.getPDFName(prefix + n);
            category.setItem(key, value);
            return key;
        }
    }

    /// <summary>
    /// Writes the operators of one page's content; close() adds the content to the page.
    /// </summary>
    public class PDPageContentStream
    {
        private readonly PDPage _page;
        private readonly MemoryStream _output = new MemoryStream();
        private PDFont _font;
        private bool _closed;

        /// <summary>
        /// Closing appends the written content to the page's Contents array, where PDFBox's
        /// two-argument constructor overwrites the page's content.
        /// </summary>
        public PDPageContentStream(PDDocument document, PDPage sourcePage)
        {
            _page = sourcePage;
        }

        private void Write(string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            _output.Write(bytes, 0, bytes.Length);
        }

        private void WriteOperands(params float[] operands)
        {
            foreach (var operand in operands)
                Write(Format(operand) + " ");
        }

        private void WriteOperator(string op)
        {
            Write(op + "\n");
        }

        internal static string Format(float value)
        {
            if (float.IsNaN(value) || float.IsInfinity(value))
                throw new ArgumentException("Not a finite number: " + value);
            return ((decimal)Math.Round((double)value, 5)).ToString("0.#####", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// No text-mode state is kept, so nested or unmatched beginText and endText calls are
        /// written as given, where PDFBox throws IllegalStateException.
        /// </summary>
        public void beginText() { WriteOperator("BT"); }

        public void endText() { WriteOperator("ET"); }

        public void setFont(PDFont font, float fontSize)
        {
            var name = _page.getResources().Add(font);
            Write(name + " ");
            WriteOperands(fontSize);
            WriteOperator("Tf");
            _font = font;
        }

        public void newLineAtOffset(float tx, float ty)
        {
            WriteOperands(tx, ty);
            WriteOperator("Td");
        }

        public void setTextMatrix(org.apache.pdfbox.util.Matrix matrix)
        {
            WriteOperands(matrix.Values);
            WriteOperator("Tm");
        }

        /// <summary>
        /// Throws, writing nothing, when the current font cannot encode the text.
        /// </summary>
        public void showText(string text)
        {
            // With no setFont before, this throws NullReferenceException, and a call outside
            // beginText is written anyway, where PDFBox throws IllegalStateException in both
            // cases.
            byte[] bytes = _font.Encode(text);
            var sb = new StringBuilder("(");
            foreach (byte b in bytes)
            {
                if (b == '(' || b == ')' || b == '\\')
                    sb.Append('\\').Append((char)b);
                else if (b < 32 || b > 126)
                    sb.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
                else
                    sb.Append((char)b);
            }
            sb.Append(") ");
            Write(sb.ToString());
            WriteOperator("Tj");
        }

        public void setStrokingColor(int r, int g, int b)
        {
            // Components outside 0 to 255 are written as they are, so 300 gives the operand
            // 1.17647, where PDFBox throws IllegalArgumentException.
            WriteOperands(r / 255f, g / 255f, b / 255f);
            WriteOperator("RG");
        }

        public void setNonStrokingColor(int r, int g, int b)
        {
            WriteOperands(r / 255f, g / 255f, b / 255f);
            WriteOperator("rg");
        }

        public void setLineWidth(float lineWidth)
        {
            WriteOperands(lineWidth);
            WriteOperator("w");
        }

        public void setLineCapStyle(int lineCapStyle)
        {
            if (lineCapStyle < 0 || lineCapStyle > 2)
                throw new ArgumentException("Error: unknown value for line cap style");
            Write(lineCapStyle.ToString(CultureInfo.InvariantCulture) + " ");
            WriteOperator("J");
        }

        public void moveTo(float x, float y)
        {
            // Path operators are written even inside a text block, where PDFBox's moveTo, lineTo
            // and curveTo throw IllegalStateException.
            WriteOperands(x, y);
            WriteOperator("m");
        }

        public void lineTo(float x, float y)
        {
            WriteOperands(x, y);
            WriteOperator("l");
        }

        public void curveTo(float x1, float y1, float x2, float y2, float x3, float y3)
        {
            WriteOperands(x1, y1, x2, y2, x3, y3);
            WriteOperator("c");
        }

        public void closePath() { WriteOperator("h"); }

        public void stroke() { WriteOperator("S"); }

        public void fillEvenOdd() { WriteOperator("f*"); }

        public void saveGraphicsState() { WriteOperator("q"); }

        public void restoreGraphicsState() { WriteOperator("Q"); }

        public void drawXObject(PDXObject xobject, float x, float y, float width, float height)
        {
            var name = _page.getResources().Add(xobject);
            saveGraphicsState();
            WriteOperands(width, 0, 0, height, x, y);
            WriteOperator("cm");
            Write(name + " ");
            WriteOperator("Do");
            restoreGraphicsState();
        }

        public void beginMarkedContent(COSName tag, PDPropertyList propertyList)
        {
            var name = _page.getResources().Add(propertyList);
            Write(tag + " " + name + " ");
            WriteOperator("BDC");
        }

        public void endMarkedContent() { WriteOperator("EMC"); }

        public void close()
        {
            if (_closed)
                return;
            _closed = true;
            var stream = new COSStream();
            stream.Data = _output.ToArray();
            _page.AddContentStream(stream);
        }
    }
}

namespace org.apache.pdfbox.pdmodel.common
{
    public class PDRectangle
    {
        private readonly float _llx;
        private readonly float _lly;
        private readonly float _urx;
        private readonly float _ury;

        public PDRectangle(float width, float height)
            : this(0, 0, width, height)
        {
        }

        public PDRectangle(float x, float y, float width, float height)
        {
            _llx = x;
            _lly = y;
            _urx = x + width;
            _ury = y + height;
        }

        public float getLowerLeftX() { return _llx; }
        public float getLowerLeftY() { return _lly; }
        public float getUpperRightX() { return _urx; }
        public float getUpperRightY() { return _ury; }
        public float getWidth() { return _urx - _llx; }
        public float getHeight() { return _ury - _lly; }

        public bool contains(float x, float y)
        {
            return x >= _llx && x <= _urx && y >= _lly && y <= _ury;
        }

        internal COSArray ToCOSArray()
        {
            var array = new COSArray();
            foreach (var v in new[] { _llx, _lly, _urx, _ury })
                array.add(new COSFloat(v));
            return array;
        }

        internal static PDRectangle FromCOSArray(COSArray array)
        {
            var v = array.toFloatArray();
            float llx = Math.Min(v[0], v[2]), lly = Math.Min(v[1], v[3]);
            return new PDRectangle(llx, lly, Math.Abs(v[2] - v[0]), Math.Abs(v[3] - v[1]));
        }
    }

    public class PDStream
    {
        private readonly COSStream _stream;

        public PDStream(COSStream stream)
        {
            _stream = stream;
        }

        public COSStream getCOSObject()
        {
            return _stream;
        }

        public java.io.InputStream createInputStream()
        {
            return _stream.createInputStream();
        }

        public byte[] toByteArray()
        {
            // Data is returned as held, with no filter undone, so for a stream written by
            // LosslessFactory the bytes are still Flate-compressed, where PDFBox's toByteArray
            // returns decoded data.
            return _stream.Data;
        }
    }

    /// <summary>
    /// The document's XMP metadata stream.
    /// </summary>
    public class PDMetadata : PDStream
    {
        public PDMetadata(PDDocument document)
            : base(document.getDocument().createCOSStream())
        {
            getCOSObject().setItem(COSName.TYPE, COSName.getPDFName("Metadata"));
            getCOSObject().setItem("Subtype", COSName.getPDFName("XML"));
        }

        public void importXMPMetadata(byte[] xmp)
        {
            getCOSObject().Data = xmp;
        }
    }
}

namespace org.apache.pdfbox.util
{
    /// <summary>
    /// A PDF transformation matrix [a b c d e f].
    /// </summary>
    public class Matrix
    {
        internal float[] Values { get; private set; }

        private Matrix(float[] values)
        {
            Values = values;
        }

        public static Matrix getRotateInstance(double theta, float tx, float ty)
        {
            float cos = (float)Math.Cos(theta);
            float sin = (float)Math.Sin(theta);
            return new Matrix(new[] { cos, sin, -sin, cos, tx, ty });
        }
    }
}
