// Part of the stand-in for Apache PDFBox (see Cos.cs): fonts, XObjects, optional content, output
// intents and extended graphics states of org.apache.pdfbox.pdmodel, as far as Fensarex.Pdf calls them.
// Fonts and images read from a file are decoded by PdfPig; images written are compressed by PDFsharp.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using org.apache.pdfbox.cos;
using org.apache.pdfbox.pdmodel.common;
using org.apache.pdfbox.pdmodel.documentinterchange.markedcontent;

namespace org.apache.pdfbox.pdmodel.font
{
    public class PDFontDescriptor
    {
        private readonly COSDictionary _dict;

        internal PDFontDescriptor(COSDictionary dict)
        {
            _dict = dict;
        }

        public string getFontName()
        {
            var name = _dict.getDictionaryObject("FontName") as COSName;
            return name == null ? null : name.getName();
        }

        public bool isItalic()
        {
            var flags = _dict.getDictionaryObject("Flags") as COSNumber;
            return flags != null && (flags.intValue() & 64) != 0;
        }
    }

    public abstract class PDFont
    {
        private readonly COSDictionary _dict;

        protected PDFont(COSDictionary dict)
        {
            _dict = dict;
        }

        public COSDictionary getCOSObject()
        {
            return _dict;
        }

        public virtual string getName()
        {
            var name = _dict.getDictionaryObject("BaseFont") as COSName;
            return name == null ? null : name.getName();
        }

        public virtual PDFontDescriptor getFontDescriptor()
        {
            var descriptor = _dict.getDictionaryObject("FontDescriptor") as COSDictionary;
            return descriptor == null ? null : new PDFontDescriptor(descriptor);
        }

        public abstract int readCode(java.io.InputStream input);

        public abstract string toUnicode(int code);

        public abstract float getWidth(int code);

        internal abstract byte[] Encode(string text);
    }

    /// <summary>
    /// A standard Type 1 font with WinAnsiEncoding, not embedded.
    /// </summary>
    public class PDType1Font : PDFont
    {
        public static readonly PDType1Font HELVETICA = new PDType1Font("Helvetica");

        private static readonly Encoding WinAnsi = Encoding.GetEncoding(1252, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
        private readonly PDFontDescriptor _descriptor;

        private PDType1Font(string baseFont)
            : base(new COSDictionary())
        {
            getCOSObject().setItem(COSName.TYPE, COSName.getPDFName("Font"));
            getCOSObject().setItem("Subtype", COSName.getPDFName("Type1"));
            getCOSObject().setItem("BaseFont", COSName.getPDFName(baseFont));
            getCOSObject().setItem(COSName.ENCODING, COSName.getPDFName("WinAnsiEncoding"));
            var descriptor = new COSDictionary();
            descriptor.setItem("FontName", COSName.getPDFName(baseFont));
            descriptor.setItem("Flags", new COSInteger(32));
            _descriptor = new PDFontDescriptor(descriptor);
        }

        public override PDFontDescriptor getFontDescriptor()
        {
            return _descriptor;
        }

        public override int readCode(java.io.InputStream input)
        {
            return input.read();
        }

        public override string toUnicode(int code)
        {
            // With exception fallback, a code that code page 1252 leaves undefined throws
            // DecoderFallbackException here, where PDFBox's toUnicode gives null for a code it
            // cannot map.
            return WinAnsi.GetString(new[] { (byte)code });
        }

        public override float getWidth(int code)
        {
            // Widths are matched on the code each glyph has in the font's own AFM, not on the
            // glyph that WinAnsiEncoding names for the code as PDFBox does, and a code the AFM
            // does not list gives 0 here.
            var metrics = UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14.GetAdobeFontMetrics(getName());
            var glyph = metrics.CharacterMetrics.Values.FirstOrDefault(m => m.CharacterCode == code);
            return glyph == null ? 0 : (float)glyph.Width.X;
        }

        /// <summary>
        /// Throws ArgumentException for a character that WinAnsiEncoding lacks.
        /// </summary>
        internal override byte[] Encode(string text)
        {
            try
            {
                return WinAnsi.GetBytes(text);
            }
            catch (EncoderFallbackException e)
            {
                throw new ArgumentException("No glyph for the text in font " + getName(), e);
            }
        }
    }

    /// <summary>
    /// A composite font. Loading one embeds a font file, which this stand-in does not do: load
    /// throws, and callers keep to the standard fonts.
    /// </summary>
    public abstract class PDType0Font : PDFont
    {
        private PDType0Font()
            : base(new COSDictionary())
        {
        }

        public static PDType0Font load(PDDocument document, java.io.InputStream input)
        {
            input.close();
            throw new NotSupportedException("Embedding a font file is not supported by this PDF writer.");
        }
    }

    /// <summary>
    /// A font read from a file; PdfPig decodes its codes, Unicode and widths.
    /// </summary>
    internal class PDPigFont : PDFont
    {
        private readonly UglyToad.PdfPig.PdfFonts.IFont _font;

        public PDPigFont(COSDictionary dict, UglyToad.PdfPig.PdfFonts.IFont font)
            : base(dict)
        {
            _font = font;
        }

        public override string getName()
        {
            return base.getName() ?? (_font == null ? null : _font.Name?.Data);
        }

        public override int readCode(java.io.InputStream input)
        {
            // The whole rest of the input is drained to read one code, so a later call on the same
            // stream returns -1, where PDFBox's readCode consumes only the bytes of that one code.
            var bytes = new UglyToad.PdfPig.Core.MemoryInputBytes(input.ReadToEnd());
            if (!bytes.MoveNext())
                return -1;
            int codeLength;
            return _font.ReadCharacterCode(bytes, out codeLength);
        }

        public override string toUnicode(int code)
        {
            string unicode;
            return _font.TryGetUnicode(code, out unicode) ? unicode : null;
        }

        public override float getWidth(int code)
        {
            try
            {
                return (float)(_font.GetBoundingBox(code).Width * 1000);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        internal override byte[] Encode(string text)
        {
            throw new NotSupportedException("A font read from a file is not used for writing.");
        }
    }
}

namespace org.apache.pdfbox.pdmodel.graphics
{
    public abstract class PDXObject
    {
        private readonly COSStream _stream;

        protected PDXObject(COSStream stream)
        {
            _stream = stream;
        }

        public COSStream getCOSObject()
        {
            return _stream;
        }
    }
}

namespace org.apache.pdfbox.pdmodel.graphics.image
{
    using org.apache.pdfbox.pdmodel.graphics;

    public class PDImageXObject : PDXObject
    {
        private readonly PdfBoxReader _reader;
        private readonly Bitmap _bitmap;

        internal PDImageXObject(COSStream stream, PdfBoxReader reader)
            : base(stream)
        {
            _reader = reader;
        }

        internal PDImageXObject(COSStream stream, Bitmap bitmap)
            : base(stream)
        {
            _bitmap = bitmap;
        }

        /// <summary>
        /// The image given as /Mask, if that is an image (a colour-key array is no image).
        /// </summary>
        public PDImageXObject getMask()
        {
            var mask = getCOSObject().getDictionaryObject("Mask") as COSStream;
            return mask == null ? null : new PDImageXObject(mask, _reader);
        }

        public java.awt.image.BufferedImage getImage()
        {
            var bitmap = _bitmap ?? _reader.ReadImage(getCOSObject());
            if (bitmap == null)
                throw new NotSupportedException("The image cannot be decoded.");
            return new java.awt.image.BufferedImage(bitmap);
        }
    }

    public static class LosslessFactory
    {
        /// <summary>
        /// An 8-bit RGB image, Flate compressed; the alpha channel, where any pixel is not opaque,
        /// goes into a gray soft mask.
        /// </summary>
        public static PDImageXObject createFromImage(PDDocument document, java.awt.image.BufferedImage image)
        {
            var bitmap = image.getBitmap();
            int width = bitmap.Width;
            int height = bitmap.Height;
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var bgra = new byte[data.Stride * height];
            Marshal.Copy(data.Scan0, bgra, 0, bgra.Length);
            int stride = data.Stride;
            bitmap.UnlockBits(data);

            var rgb = new byte[width * height * 3];
            var alpha = new byte[width * height];
            bool transparent = false;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int s = y * stride + x * 4;
                    int p = y * width + x;
                    rgb[p * 3] = bgra[s + 2];
                    rgb[p * 3 + 1] = bgra[s + 1];
                    rgb[p * 3 + 2] = bgra[s];
                    alpha[p] = bgra[s + 3];
                    transparent |= bgra[s + 3] != 255;
                }
            }

            // Every image is written as DeviceRGB, a gray one too, for which PDFBox's
            // LosslessFactory writes a DeviceGray image.
            var stream = Create(document, rgb, width, height, "DeviceRGB");
            if (transparent)
                stream.setItem(COSName.SMASK, Create(document, alpha, width, height, "DeviceGray"));
            return new PDImageXObject(stream, bitmap);
        }

        private static COSStream Create(PDDocument document, byte[] samples, int width, int height, string colorSpace)
        {
            var stream = document.getDocument().createCOSStream();
            stream.setItem(COSName.TYPE, COSName.getPDFName("XObject"));
            stream.setItem("Subtype", COSName.getPDFName("Image"));
            stream.setItem("Width", new COSInteger(width));
            stream.setItem("Height", new COSInteger(height));
            stream.setItem("BitsPerComponent", new COSInteger(8));
            stream.setItem("ColorSpace", COSName.getPDFName(colorSpace));
            stream.setItem("Filter", COSName.getPDFName("FlateDecode"));
            stream.Data = new PdfSharp.Pdf.Filters.FlateDecode().Encode(samples);
            return stream;
        }
    }
}

namespace org.apache.pdfbox.pdmodel.graphics.form
{
    using org.apache.pdfbox.pdmodel.graphics;

    public class PDFormXObject : PDXObject
    {
        private readonly PdfBoxReader _reader;

        internal PDFormXObject(COSStream stream, PdfBoxReader reader)
            : base(stream)
        {
            _reader = reader;
        }

        public PDResources getResources()
        {
            var resources = getCOSObject().getDictionaryObject("Resources") as COSDictionary;
            return resources == null ? null : new PDResources(resources, _reader);
        }

        public PDStream getContentStream()
        {
            return new PDStream(getCOSObject());
        }
    }
}

namespace org.apache.pdfbox.pdmodel.graphics.color
{
    /// <summary>
    /// An output intent (PDF/A) with its ICC profile as destination profile.
    /// </summary>
    public class PDOutputIntent
    {
        private readonly COSDictionary _dict = new COSDictionary();

        public PDOutputIntent(PDDocument document, java.io.InputStream colorProfile)
        {
            var profile = document.getDocument().createCOSStream();
            // N is fixed at 3 whatever the profile holds, where PDFBox takes the component count
            // from the ICC profile it parses.
            profile.setItem("N", new COSInteger(3));
            profile.setItem("Filter", COSName.getPDFName("FlateDecode"));
            profile.Data = new PdfSharp.Pdf.Filters.FlateDecode().Encode(colorProfile.ReadToEnd());
            colorProfile.close();
            _dict.setItem(COSName.TYPE, COSName.getPDFName("OutputIntent"));
            _dict.setItem("S", COSName.getPDFName("GTS_PDFA1"));
            _dict.setItem("DestOutputProfile", profile);
        }

        public COSDictionary getCOSObject()
        {
            return _dict;
        }

        public void setInfo(string value) { _dict.setItem("Info", new COSString(value)); }
        public void setOutputCondition(string value) { _dict.setItem("OutputCondition", new COSString(value)); }
        public void setOutputConditionIdentifier(string value) { _dict.setItem("OutputConditionIdentifier", new COSString(value)); }
        public void setRegistryName(string value) { _dict.setItem("RegistryName", new COSString(value)); }
    }
}

namespace org.apache.pdfbox.pdmodel.documentinterchange.markedcontent
{
    public class PDPropertyList
    {
        private readonly COSDictionary _dict;

        internal PDPropertyList(COSDictionary dict)
        {
            _dict = dict;
        }

        public COSDictionary getCOSObject()
        {
            return _dict;
        }
    }
}

namespace org.apache.pdfbox.pdmodel.graphics.optionalcontent
{
    using System.Collections.Generic;

    public class PDOptionalContentGroup : PDPropertyList
    {
        public PDOptionalContentGroup(string name)
            : base(new COSDictionary())
        {
            getCOSObject().setItem(COSName.TYPE, COSName.OCG);
            getCOSObject().setItem(COSName.NAME, new COSString(name));
        }

        internal PDOptionalContentGroup(COSDictionary dict)
            : base(dict)
        {
        }

        public string getName()
        {
            var name = getCOSObject().getDictionaryObject(COSName.NAME);
            return name is COSString ? ((COSString)name).getString() : name is COSName ? ((COSName)name).getName() : null;
        }
    }

    /// <summary>
    /// The document's optional content groups and their default on/off state.
    /// </summary>
    public class PDOptionalContentProperties
    {
        private readonly List<PDOptionalContentGroup> _groups = new List<PDOptionalContentGroup>();
        private readonly HashSet<PDOptionalContentGroup> _off = new HashSet<PDOptionalContentGroup>();
        private readonly COSDictionary _dict = new COSDictionary();

        public bool hasGroup(string name)
        {
            return _groups.Any(g => g.getName() == name);
        }

        public void addGroup(PDOptionalContentGroup ocg)
        {
            _groups.Add(ocg);
        }

        /// <summary>
        /// Switches every group of that name; false when there is none.
        /// </summary>
        public bool setGroupEnabled(string name, bool enable)
        {
            bool found = false;
            foreach (var group in _groups.Where(g => g.getName() == name))
            {
                found = true;
                if (enable)
                    _off.Remove(group);
                else
                    _off.Add(group);
            }
            return found;
        }

        public COSDictionary getCOSObject()
        {
            var ocgs = new COSArray();
            var order = new COSArray();
            var on = new COSArray();
            var off = new COSArray();
            foreach (var group in _groups)
            {
                ocgs.add(group.getCOSObject());
                order.add(group.getCOSObject());
                (_off.Contains(group) ? off : on).add(group.getCOSObject());
            }
            var defaults = new COSDictionary();
            defaults.setItem("Order", order);
            defaults.setItem("ON", on);
            defaults.setItem("OFF", off);
            _dict.setItem(COSName.OCGS, ocgs);
            _dict.setItem("D", defaults);
            return _dict;
        }
    }
}

namespace org.apache.pdfbox.pdmodel.graphics.state
{
    /// <summary>
    /// An ExtGState dictionary; an absent number is null, an absent line cap or join is -1.
    /// </summary>
    public class PDExtendedGraphicsState
    {
        private readonly COSDictionary _dict;

        public PDExtendedGraphicsState(COSDictionary dict)
        {
            _dict = dict;
        }

        private java.lang.Float Float(string key)
        {
            var value = _dict.getDictionaryObject(key) as COSNumber;
            return value == null ? null : new java.lang.Float(value.floatValue());
        }

        private bool Boolean(string key)
        {
            var value = _dict.getDictionaryObject(key) as COSBoolean;
            return value != null && value.getValue();
        }

        private int Integer(string key)
        {
            var value = _dict.getDictionaryObject(key) as COSNumber;
            return value == null ? -1 : value.intValue();
        }

        public java.lang.Float getNonStrokingAlphaConstant() { return Float("ca"); }
        public bool getAlphaSourceFlag() { return Boolean("AIS"); }
        public java.lang.Float getFlatnessTolerance() { return Float("FL"); }
        public int getLineCapStyle() { return Integer("LC"); }
        public int getLineJoinStyle() { return Integer("LJ"); }
        public java.lang.Float getLineWidth() { return Float("LW"); }
        public java.lang.Float getMiterLimit() { return Float("ML"); }

        public java.lang.Integer getOverprintMode()
        {
            var value = _dict.getDictionaryObject("OPM") as COSNumber;
            return value == null ? null : new java.lang.Integer(value.intValue());
        }

        public java.lang.Float getSmoothnessTolerance() { return Float("SM"); }
        public bool getAutomaticStrokeAdjustment() { return Boolean("SA"); }
    }
}
