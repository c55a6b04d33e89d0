// Stand-in for the java.* classes of the IKVM runtime that the PDFBox-based code of Fensarex.Pdf calls
// (no registry serves IKVM or PDFBox). Only the called members, written on System.IO and DateTime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace java.io
{
    /// <summary>
    /// A byte source over a .NET stream.
    /// </summary>
    public class InputStream
    {
        internal readonly Stream _stream;

        protected InputStream(Stream stream)
        {
            _stream = stream;
        }

        public virtual int read()
        {
            return _stream.ReadByte();
        }

        public virtual int read(byte[] b, int off, int len)
        {
            int n = _stream.Read(b, off, len);
            // A len of 0 also gives -1 here, where Java's read returns 0 for it and -1 only at the
            // end of the stream.
            return n == 0 ? -1 : n;
        }

        public virtual void close()
        {
            _stream.Dispose();
        }

        internal byte[] ReadToEnd()
        {
            var ms = new MemoryStream();
            _stream.CopyTo(ms);
            return ms.ToArray();
        }
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(string name) : base(File.OpenRead(name))
        {
        }
    }

    public class ByteArrayInputStream : InputStream
    {
        /// <summary>
        /// Closing disposes the MemoryStream, so a later read throws ObjectDisposedException, where
        /// closing a Java ByteArrayInputStream has no effect.
        /// </summary>
        public ByteArrayInputStream(byte[] buf) : base(new MemoryStream(buf, false))
        {
        }
    }

    /// <summary>
    /// A byte sink over a .NET stream.
    /// </summary>
    public class OutputStream
    {
        internal readonly Stream _stream;

        protected OutputStream(Stream stream)
        {
            _stream = stream;
        }

        public virtual void write(int b)
        {
            _stream.WriteByte((byte)b);
        }

        public virtual void write(byte[] b)
        {
            _stream.Write(b, 0, b.Length);
        }

        public virtual void write(byte[] b, int off, int len)
        {
            _stream.Write(b, off, len);
        }

        public virtual void flush()
        {
            _stream.Flush();
        }

        public virtual void close()
        {
            _stream.Dispose();
        }

        /// <summary>
        /// Wraps a .NET stream, so a caller can hand PDDocument.save a file stream.
        /// </summary>
        public static OutputStream FromStream(Stream stream)
        {
            return new OutputStream(stream);
        }
    }

    public class ByteArrayOutputStream : OutputStream
    {
        public ByteArrayOutputStream() : base(new MemoryStream())
        {
        }

        public byte[] toByteArray()
        {
            return ((MemoryStream)_stream).ToArray();
        }
    }
}

namespace java.lang
{
    public interface Iterable
    {
        java.util.Iterator iterator();
    }

    public abstract class Number
    {
        public abstract float floatValue();

        public abstract int intValue();
    }

    public class Integer : Number
    {
        private readonly int _value;

        public Integer(int value)
        {
            _value = value;
        }

        public override float floatValue()
        {
            return _value;
        }

        public override int intValue()
        {
            return _value;
        }

        public override string ToString()
        {
            return _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class Float : Number
    {
        private readonly float _value;

        public Float(float value)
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
}

namespace java.util
{
    public interface Iterator
    {
        bool hasNext();

        object next();
    }

    /// <summary>
    /// A list that also serves where PDFBox hands out a Collection or a Set.
    /// </summary>
    public class ArrayList : java.lang.Iterable, IEnumerable
    {
        private readonly List<object> _items = new List<object>();

        public ArrayList()
        {
        }

        public ArrayList(IEnumerable items)
        {
            foreach (var item in items)
                _items.Add(item);
        }

        public int size()
        {
            return _items.Count;
        }

        public object get(int index)
        {
            return _items[index];
        }

        public bool add(object item)
        {
            _items.Add(item);
            return true;
        }

        public Iterator iterator()
        {
            return new EnumeratorIterator(_items.GetEnumerator());
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    internal class EnumeratorIterator : Iterator
    {
        private readonly IEnumerator _enumerator;
        private bool _peeked;
        private bool _hasNext;

        public EnumeratorIterator(IEnumerator enumerator)
        {
            _enumerator = enumerator;
        }

        public bool hasNext()
        {
            if (!_peeked)
            {
                _hasNext = _enumerator.MoveNext();
                _peeked = true;
            }
            return _hasNext;
        }

        public object next()
        {
            if (!hasNext())
                throw new InvalidOperationException("No more elements");
            _peeked = false;
            return _enumerator.Current;
        }
    }

    /// <summary>
    /// A point in time; months are counted from 0 as in Java.
    /// </summary>
    public class Calendar
    {
        internal DateTime Value { get; private set; }

        private Calendar(DateTime value)
        {
            Value = value;
        }

        public static Calendar getInstance()
        {
            return new Calendar(DateTime.Now);
        }

        public void set(int year, int month, int date, int hourOfDay, int minute)
        {
            // A month or day out of range throws ArgumentOutOfRangeException from DateTime, where
            // a Java Calendar, lenient by default, rolls it over into the next field.
            Value = new DateTime(year, month + 1, date, hourOfDay, minute, Value.Second, Value.Millisecond, Value.Kind);
        }

        public void set(int year, int month, int date, int hourOfDay, int minute, int second)
        {
            Value = new DateTime(year, month + 1, date, hourOfDay, minute, second, Value.Millisecond, Value.Kind);
        }
    }
}

namespace java.awt.image
{
    /// <summary>
    /// An image held as a System.Drawing bitmap, as the IKVM port exposes it.
    /// </summary>
    public class BufferedImage
    {
        private readonly System.Drawing.Bitmap _bitmap;

        public BufferedImage(System.Drawing.Bitmap bitmap)
        {
            _bitmap = bitmap;
        }

        public System.Drawing.Bitmap getBitmap()
        {
            return _bitmap;
        }
    }
}
