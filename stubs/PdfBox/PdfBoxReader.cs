// Part of the stand-in for Apache PDFBox (see Cos.cs): reading a PDF file is handed to PdfPig.
// PdfPig opens the file, resolves objects, decodes streams, and loads fonts and images; this file
// turns its tokens into the COS objects the PDFBox-style callers expect.
using System;
using System.Collections.Generic;
using System.Linq;
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.pdmodel.font;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Filters;
using UglyToad.PdfPig.Geometry;
using UglyToad.PdfPig.Graphics.Operations;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Parser;
using UglyToad.PdfPig.Tokenization.Scanner;
using UglyToad.PdfPig.Tokens;

namespace org.apache.pdfbox.cos
{
    /// <summary>
    /// One PDF file opened by PdfPig.
    /// </summary>
    internal sealed class PdfBoxReader : IDisposable
    {
        private readonly PdfDocument _pig;
        private readonly Dictionary<IndirectReference, COSObject> _objects = new Dictionary<IndirectReference, COSObject>();

        private PdfBoxReader(PdfDocument pig)
        {
            _pig = pig;
            _pig.AddPageFactory<PageSource, PageSourceFactory>();
        }

        public static PdfBoxReader Open(byte[] bytes)
        {
            return new PdfBoxReader(PdfDocument.Open(bytes, new ParsingOptions { UseLenientParsing = true, SkipMissingFonts = true }));
        }

        public int PageCount
        {
            get { return _pig.NumberOfPages; }
        }

        public float Version
        {
            get { return (float)_pig.Version; }
        }

        public DocumentInformation Information
        {
            get { return _pig.Information; }
        }

        private IPdfTokenScanner Scanner
        {
            get { return _pig.Structure.TokenScanner; }
        }

        private ILookupFilterProvider Filters
        {
            get { return _pig.Structure.FilterProvider; }
        }

        internal IResourceStore Store { get; private set; }

        private int _pageNumber = 1;

        /// <summary>
        /// The page with the given 0-based index, with its boxes and rotation as PdfPig resolved them.
        /// </summary>
        public PDPage GetPage(int index)
        {
            var source = _pig.GetPage<PageSource>(index + 1);
            Store = source.Store;
            _pageNumber = index + 1;
            var dict = (COSDictionary)ToCos(source.Dictionary, this);
            return new PDPage(dict, ToRectangle(source.MediaBox.Bounds), ToRectangle(source.CropBox.Bounds), source.Rotation.Value, this);
        }

        private static org.apache.pdfbox.pdmodel.common.PDRectangle ToRectangle(PdfRectangle r)
        {
            return new org.apache.pdfbox.pdmodel.common.PDRectangle((float)r.Left, (float)r.Bottom, (float)r.Width, (float)r.Height);
        }

        internal static COSBase ToCos(IToken token, PdfBoxReader reader)
        {
            switch (token)
            {
                case NameToken name:
                    return COSName.getPDFName(name.Data);
                case NumericToken number:
                    if (number.HasDecimalPlaces)
                        return new COSFloat((float)number.Double);
                    return new COSInteger(number.Long);
                case StringToken str:
                    return new COSString(str.GetBytes());
                case HexToken hex:
                    return new COSString(hex.Bytes.ToArray());
                case BooleanToken boolean:
                    return COSBoolean.getBoolean(boolean.Data);
                case ArrayToken array:
                    var cosArray = new COSArray();
                    foreach (var item in array.Data)
                        cosArray.add(ToCos(item, reader));
                    return cosArray;
                case StreamToken stream:
                    var cosStream = new COSStream(() => reader.Decode(stream)) { SourceStream = stream };
                    return Fill(cosStream, stream.StreamDictionary, reader);
                case DictionaryToken dictionary:
                    return Fill(new COSDictionary(), dictionary, reader);
                case IndirectReferenceToken reference:
                    return reader == null ? COSNull.NULL : reader.GetObject(reference.Data);
                case ObjectToken obj:
                    return ToCos(obj.Data, reader);
                default:
                    return COSNull.NULL;
            }
        }

        private static COSDictionary Fill(COSDictionary target, DictionaryToken source, PdfBoxReader reader)
        {
            foreach (var item in source.Data)
                target.setItem(item.Key, ToCos(item.Value, reader));
            target.Source = source;
            target.Reader = reader;
            return target;
        }

        private COSObject GetObject(IndirectReference reference)
        {
            COSObject result;
            if (!_objects.TryGetValue(reference, out result))
            {
                result = new COSObject(() => ToCos(Scanner.Get(reference).Data, this)) { Reference = reference };
                _objects.Add(reference, result);
            }
            return result;
        }

        private byte[] Decode(StreamToken stream)
        {
            return stream.Decode(Filters, Scanner).ToArray();
        }

        /// <summary>
        /// Loads the font a resource dictionary names: PdfPig reads its encoding, widths and
        /// ToUnicode map.
        /// </summary>
        internal PDFont LoadFont(COSDictionary resources, COSName name)
        {
            var fonts = resources.getDictionaryObject("Font") as COSDictionary;
            if (fonts == null || !fonts.containsKey(name))
                return null;
            var entry = fonts.getItem(name);
            UglyToad.PdfPig.PdfFonts.IFont font;
            if (entry is COSObject && ((COSObject)entry).Reference.ObjectNumber != 0)
            {
                font = Store.GetFontDirectly(new IndirectReferenceToken(((COSObject)entry).Reference));
            }
            else
            {
                Store.LoadResourceDictionary(resources.Source);
                try
                {
                    font = Store.GetFont(NameToken.Create(name.getName()));
                }
                finally
                {
                    Store.UnloadResourceDictionary();
                }
            }
            return new PDPigFont((COSDictionary)COSObject.Dereference(entry), font);
        }

        /// <summary>
        /// Decodes an image XObject of the current page to a bitmap through PdfPig's PNG
        /// conversion; null when PdfPig cannot convert it.
        /// </summary>
        internal System.Drawing.Bitmap ReadImage(COSStream image)
        {
            // Only images on the page last opened with GetPage are searched, each matched by
            // identical raw stream bytes, and null comes back when none matches or PdfPig cannot
            // make a PNG of it; PDFBox decodes the image stream itself, whatever page it sits on.
            var pigImage = _pig.GetPage(_pageNumber).GetImages()
                .FirstOrDefault(i => i.RawMemory.Span.SequenceEqual(image.SourceStream.Data.Span));
            byte[] png;
            if (pigImage == null || !pigImage.TryGetPng(out png))
                return null;
            return new System.Drawing.Bitmap(new System.IO.MemoryStream(png));
        }

        public void Dispose()
        {
            _pig.Dispose();
        }

        /// <summary>
        /// What PdfPig's page factory hands on: the page dictionary, boxes and rotation, and the
        /// resource store that loads fonts.
        /// </summary>
        internal sealed class PageSource
        {
            public DictionaryToken Dictionary;
            public MediaBox MediaBox;
            public CropBox CropBox;
            public PageRotationDegrees Rotation;
            public IResourceStore Store;
        }

        internal sealed class PageSourceFactory : BasePageFactory<PageSource>
        {
            public PageSourceFactory(IPdfTokenScanner pdfScanner, IResourceStore resourceStore, ILookupFilterProvider filterProvider,
                IPageContentParser pageContentParser, ParsingOptions parsingOptions)
                : base(pdfScanner, resourceStore, filterProvider, pageContentParser, parsingOptions)
            {
            }

            protected override PageSource ProcessPage(int pageNumber, DictionaryToken dictionary, NamedDestinations namedDestinations,
                MediaBox mediaBox, CropBox cropBox, UserSpaceUnit userSpaceUnit, PageRotationDegrees rotation,
                TransformationMatrix initialMatrix, IReadOnlyList<IGraphicsStateOperation> operations)
            {
                return new PageSource { Dictionary = dictionary, MediaBox = mediaBox, CropBox = cropBox, Rotation = rotation, Store = ResourceStore };
            }
        }
    }
}
