// Stand-in for the host's SWIG API DkDrawApi (images the native drawing side exchanges with this side, and
// the image service it calls back). Image keeps its pixel buffer; ImageService keeps the instance registered
// with setInstance.
using System;

namespace DkDrawApi
{
    public enum PixelFormat { Undefined, Rgb24, Rgba32, Argb32, Bgra32 };

    public class RGBA
    {
        private readonly byte _r, _g, _b, _a;

        public RGBA(byte r, byte g, byte b, byte a)
        {
            _r = r; _g = g; _b = b; _a = a;
        }

        public byte redAsUInt() { return _r; }
        public byte greenAsUInt() { return _g; }
        public byte blueAsUInt() { return _b; }
        public byte alphaAsUInt() { return _a; }
    }

    public class Image
    {
        private readonly byte[] _buffer;
        private readonly uint _width;
        private readonly uint _height;
        private readonly PixelFormat _format;

        public Image(byte[] buffer, uint width, uint height, PixelFormat format)
        {
            _buffer = buffer;
            _width = width;
            _height = height;
            _format = format;
        }

        public uint width() { return _width; }
        public uint height() { return _height; }
        public PixelFormat format() { return _format; }

        /// <summary>
        /// The pixel at (x, y), read in the image's own byte order.
        /// </summary>
        public RGBA rgba(uint x, uint y)
        {
            int size = _format == PixelFormat.Rgb24 ? 3 : 4;
            int i = (int)((y * _width + x) * size);
            switch (_format)
            {
                case PixelFormat.Rgb24: return new RGBA(_buffer[i], _buffer[i + 1], _buffer[i + 2], 255);
                case PixelFormat.Argb32: return new RGBA(_buffer[i + 1], _buffer[i + 2], _buffer[i + 3], _buffer[i]);
                case PixelFormat.Bgra32: return new RGBA(_buffer[i + 2], _buffer[i + 1], _buffer[i], _buffer[i + 3]);
                default: return new RGBA(_buffer[i], _buffer[i + 1], _buffer[i + 2], _buffer[i + 3]);
            }
        }
    }

    public abstract class ImageService
    {
        private static ImageService _instance;

        public static void setInstance(ImageService instance)
        {
            _instance = instance;
        }

        public abstract Image createLineTypeImage(int lineTypeIndex);
        public abstract void translateImage(Image image);
    }
}
