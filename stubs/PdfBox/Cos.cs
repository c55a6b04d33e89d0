// Stand-in for Apache PDFBox's COS object model (org.apache.pdfbox.cos), its content-stream parser and
// IOUtils, as far as Fensarex.Pdf calls them (no registry serves PDFBox for .NET). Content streams are
// tokenized by PdfPig; objects read from a file resolve their indirect references through PdfPig.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Tokenization.Scanner;
using UglyToad.PdfPig.Tokens;

namespace org.apache.pdfbox.cos
{
    /// <summary>
    /// Declares no members in this stub, unlike PDFBox, whose COSBase carries getCOSObject, an
    /// accept method for a COS visitor and the direct flag, so code written against this stub can
    /// only test for and cast to the subclasses below.
    /// </summary>
    public abstract class COSBase
    {
    }

    /// <summary>
    /// Names are interned, so two COSName objects of the same text are the same object.
    /// </summary>
    public sealed class COSName : COSBase
    {
        private static readonly Dictionary<string, COSName> Names = new Dictionary<string, COSName>();

        public static readonly COSName ENCODING = getPDFName("Encoding");
        public static readonly COSName IDENTITY_H = getPDFName("Identity-H");
        public static readonly COSName IDENTITY_V = getPDFName("Identity-V");
        public static readonly COSName NAME = getPDFName("Name");
        public static readonly COSName OC = getPDFName("OC");
        public static readonly COSName OCG = getPDFName("OCG");
        public static readonly COSName OCGS = getPDFName("OCGs");
        public static readonly COSName OCMD = getPDFName("OCMD");
        public static readonly COSName PROPERTIES = getPDFName("Properties");
        public static readonly COSName SMASK = getPDFName("SMask");
        public static readonly COSName TO_UNICODE = getPDFName("ToUnicode");
        public static readonly COSName TYPE = getPDFName("Type");
        public static readonly COSName USER_UNIT = getPDFName("UserUnit");

        private readonly string _name;

        private COSName(string name)
        {
            _name = name;
        }

        public static COSName getPDFName(string name)
        {
            lock (Names)
            {
                COSName result;
                if (!Names.TryGetValue(name, out result))
                {
                    result = new COSName(name);
                    Names.Add(name, result);
                }
                return result;
            }
        }

        public string getName()
        {
            return _name;
        }

        /// <summary>
        /// Gives "/" followed by the name here, whereas PDFBox's COSName.toString gives "COSName{"
        /// plus the name plus "}".
        /// </summary>
        public override string ToString()
        {
            return "/" + _name;
        }
    }

    public abstract class COSNumber : COSBase
    {
        public abstract float floatValue();

        public abstract int intValue();
    }

    public sealed class COSInteger : COSNumber
    {
        private readonly long _value;

        public COSInteger(long value)
        {
            _value = value;
        }

        public override float floatValue()
        {
            return _value;
        }

        public override int intValue()
        {
            return (int)_value;
        }
    }

    public sealed class COSFloat : COSNumber
    {
        private readonly float _value;

        public COSFloat(float value)
        {
            _value = value;
        }

        public override float floatValue()
        {
            return _value;
        }

        public override int intValue()
        {
            return (int)_value;
        }
    }

    public sealed class COSBoolean : COSBase
    {
        public static readonly COSBoolean TRUE = new COSBoolean(true);
        public static readonly COSBoolean FALSE = new COSBoolean(false);

        private readonly bool _value;

        private COSBoolean(bool value)
        {
            _value = value;
        }

        public static COSBoolean getBoolean(bool value)
        {
            return value ? TRUE : FALSE;
        }

        public bool getValue()
        {
            return _value;
        }
    }

    public sealed class COSNull : COSBase
    {
        public static readonly COSNull NULL = new COSNull();

        private COSNull()
        {
        }
    }

    /// <summary>
    /// A PDF string as its bytes; as text it is UTF-16BE after a byte order mark, else PDFDocEncoding.
    /// </summary>
    public sealed class COSString : COSBase
    {
        private readonly byte[] _bytes;

        public COSString(byte[] bytes)
        {
            _bytes = bytes;
        }

        public COSString(string text)
        {
            byte[] bytes = UglyToad.PdfPig.Core.PdfDocEncoding.StringToBytes(text);
            string back;
            if (!UglyToad.PdfPig.Core.PdfDocEncoding.TryConvertBytesToString(bytes, out back) || back != text)
            {
                bytes = new byte[] { 0xFE, 0xFF }.Concat(Encoding.BigEndianUnicode.GetBytes(text)).ToArray();
            }
            _bytes = bytes;
        }

        public byte[] getBytes()
        {
            return _bytes;
        }

        public string getString()
        {
            // Only the FE FF mark is tested here; PDFBox also decodes bytes that start with FF FE
            // as UTF-16LE, while this stub hands them to PdfDocEncoding or to the byte-per-char
            // fallback.
            if (_bytes.Length >= 2 && _bytes[0] == 0xFE && _bytes[1] == 0xFF)
                return Encoding.BigEndianUnicode.GetString(_bytes, 2, _bytes.Length - 2);
            string text;
            if (UglyToad.PdfPig.Core.PdfDocEncoding.TryConvertBytesToString(_bytes, out text))
                return text;
            return new string(_bytes.Select(b => (char)b).ToArray());
        }

        /// <summary>
        /// Returns the bare text here; PDFBox's COSString.toString wraps it as "COSString{" plus
        /// the text plus "}".
        /// </summary>
        public override string ToString()
        {
            return getString();
        }
    }

    /// <summary>
    /// An indirect object; it is read from its file on first use.
    /// </summary>
    public sealed class COSObject : COSBase
    {
        private Func<COSBase> _resolve;
        private COSBase _object;

        internal COSObject(Func<COSBase> resolve)
        {
            _resolve = resolve;
        }

        internal IndirectReference Reference { get; set; }

        public COSBase getObject()
        {
            if (_resolve != null)
            {
                var resolve = _resolve;
                _resolve = null;
                _object = resolve();
            }
            return _object;
        }

        internal static COSBase Dereference(COSBase value)
        {
            return value is COSObject ? ((COSObject)value).getObject() : value;
        }
    }

    public class COSArray : COSBase
    {
        private readonly List<COSBase> _items = new List<COSBase>();

        public void add(COSBase item)
        {
            _items.Add(item);
        }

        public int size()
        {
            return _items.Count;
        }

        public COSBase get(int index)
        {
            return _items[index];
        }

        public COSBase getObject(int index)
        {
            // A COSNull item comes back as COSNull here, whereas PDFBox's COSArray.getObject turns
            // it into null.
            return COSObject.Dereference(_items[index]);
        }

        public float[] toFloatArray()
        {
            return _items.Select(i => COSObject.Dereference(i) is COSNumber ? ((COSNumber)COSObject.Dereference(i)).floatValue() : 0f).ToArray();
        }

        internal IEnumerable<COSBase> Items
        {
            get { return _items; }
        }
    }

    public class COSDictionary : COSBase
    {
        private readonly Dictionary<COSName, COSBase> _items = new Dictionary<COSName, COSBase>();

        /// <summary>
        /// The PdfPig dictionary this one was read from, if any.
        /// </summary>
        internal DictionaryToken Source { get; set; }

        internal PdfBoxReader Reader { get; set; }

        public void setItem(COSName key, COSBase value)
        {
            if (value == null)
                _items.Remove(key);
            else
                _items[key] = value;
        }

        public void setItem(string key, COSBase value)
        {
            setItem(COSName.getPDFName(key), value);
        }

        public COSBase getItem(COSName key)
        {
            COSBase value;
            return _items.TryGetValue(key, out value) ? value : null;
        }

        public COSBase getItem(string key)
        {
            return getItem(COSName.getPDFName(key));
        }

        public COSBase getDictionaryObject(COSName key)
        {
            var value = COSObject.Dereference(getItem(key));
            return value is COSNull ? null : value;
        }

        public COSBase getDictionaryObject(string key)
        {
            return getDictionaryObject(COSName.getPDFName(key));
        }

        public bool containsKey(COSName key)
        {
            return _items.ContainsKey(key);
        }

        public bool containsKey(string key)
        {
            return containsKey(COSName.getPDFName(key));
        }

        public void removeItem(COSName key)
        {
            _items.Remove(key);
        }

        public COSName getKeyForValue(object value)
        {
            foreach (var item in _items)
            {
                // Compares by reference here, so a separate COSInteger, COSFloat or COSString with
                // an equal value is not found; PDFBox compares with equals, which those classes
                // define by value.
                if (item.Value == value || COSObject.Dereference(item.Value) == value)
                    return item.Key;
            }
            return null;
        }

        /// <summary>
        /// Both getValues and keySet copy into a new list here, so later changes to the dictionary
        /// don't show in a list already taken; PDFBox returns the map's live value collection and
        /// key set.
        /// </summary>
        public java.util.ArrayList getValues()
        {
            return new java.util.ArrayList(_items.Values);
        }

        public java.util.ArrayList keySet()
        {
            return new java.util.ArrayList(_items.Keys);
        }

        public int size()
        {
            return _items.Count;
        }

        internal IEnumerable<KeyValuePair<COSName, COSBase>> Entries
        {
            get { return _items; }
        }
    }

    /// <summary>
    /// A stream: its dictionary and its bytes. A stream read from a file is decoded on first use;
    /// a stream being written holds its bytes as they go into the file (its Filter entry tells how).
    /// </summary>
    public class COSStream : COSDictionary
    {
        private byte[] _data = new byte[0];
        private Func<byte[]> _decode;

        internal COSStream()
        {
        }

        internal COSStream(Func<byte[]> decode)
        {
            _decode = decode;
        }

        /// <summary>
        /// The PdfPig stream this one was read from, if any.
        /// </summary>
        internal StreamToken SourceStream { get; set; }

        internal byte[] Data
        {
            get
            {
                if (_decode != null)
                {
                    var decode = _decode;
                    _decode = null;
                    _data = decode();
                }
                return _data;
            }
            set
            {
                _decode = null;
                _data = value;
            }
        }

        /// <summary>
        /// The sink stores the written bytes unchanged when it is closed; PDFBox's
        /// createOutputStream runs them through the encoders named by the stream's Filter entry.
        /// </summary>
        public java.io.OutputStream createOutputStream()
        {
            return new StreamSink(this);
        }

        /// <summary>
        /// Hands back the stored bytes, which for a stream filled through createOutputStream are
        /// the bytes exactly as written; PDFBox's createInputStream decodes through the Filter
        /// entry.
        /// </summary>
        public java.io.InputStream createInputStream()
        {
            return new java.io.ByteArrayInputStream(Data);
        }

        private class StreamSink : java.io.OutputStream
        {
            private readonly COSStream _target;

            public StreamSink(COSStream target) : base(new MemoryStream())
            {
                _target = target;
            }

            public override void close()
            {
                _target.Data = ((MemoryStream)_stream).ToArray();
                base.close();
            }
        }
    }

    /// <summary>
    /// The low-level document: its version and the streams made for it.
    /// </summary>
    public class COSDocument
    {
        private float _version = 1.4f;

        public void setVersion(float version)
        {
            _version = version;
        }

        public float getVersion()
        {
            return _version;
        }

        public COSStream createCOSStream()
        {
            return new COSStream();
        }
    }
}

namespace org.apache.pdfbox.contentstream.@operator
{
    public sealed class Operator
    {
        private readonly string _name;

        private Operator(string name)
        {
            _name = name;
        }

        public static Operator getOperator(string name)
        {
            // Builds a new Operator on every call; PDFBox caches operators by name apart from BI
            // and ID, so code that compares operators by reference finds no match here.
            return new Operator(name);
        }

        public string getName()
        {
            return _name;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}

namespace org.apache.pdfbox.io
{
    public static class IOUtils
    {
        public static long copy(java.io.InputStream input, java.io.OutputStream output)
        {
            long count = 0;
            var buffer = new byte[4096];
            int n;
            while ((n = input.read(buffer, 0, buffer.Length)) > 0)
            {
                output.write(buffer, 0, n);
                count += n;
            }
            return count;
        }
    }
}

namespace org.apache.pdfbox.pdfparser
{
    using org.apache.pdfbox.cos;
    using org.apache.pdfbox.contentstream.@operator;

    /// <summary>
    /// Splits a content stream into operands (COS objects) and operators, by PdfPig's tokenizer.
    /// </summary>
    public class PDFStreamParser
    {
        private readonly byte[] _bytes;
        private readonly java.util.ArrayList _tokens = new java.util.ArrayList();

        public PDFStreamParser(COSStream stream)
        {
            _bytes = stream.Data;
        }

        public PDFStreamParser(byte[] bytes)
        {
            _bytes = bytes;
        }

        public void parse()
        {
            var scanner = new CoreTokenScanner(new MemoryInputBytes(_bytes), true, new StackDepthGuard(256), ScannerScope.None, null, true, false, false);
            while (scanner.MoveNext())
            {
                var token = scanner.CurrentToken;
                // The bytes of an inline image are kept by no operator here.
                if (token is CommentToken || token is InlineImageDataToken)
                    continue;
                if (token is OperatorToken)
                {
                    _tokens.add(Operator.getOperator(((OperatorToken)token).Data));
                    continue;
                }
                _tokens.add(PdfBoxReader.ToCos(token, null));
            }
        }

        public java.util.ArrayList getTokens()
        {
            return _tokens;
        }
    }
}
