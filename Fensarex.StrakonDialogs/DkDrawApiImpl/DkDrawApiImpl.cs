/*
 * Converts images between System.Drawing bitmaps and the DkDrawApi image type, and offers that
 * conversion to the DkDrawApi side as an ImageService. Convert copies pixels one at a time in each
 * direction. ImageServiceImpl uses it to supply line-type images as native images and to turn
 * incoming native images into bitmaps handed out through an event. Initialize registers the static
 * instance through ImageService.setInstance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using DkDrawApi;
using DkEdApi;
using PixelFormat = System.Drawing.Imaging.PixelFormat;


namespace Fensarex.StrakonDialogs.DkDrawApiImpl
{
    public static class Convert
    {
        /// <summary>
        /// Maps native formats to GDI+ formats: all three 32-bit layouts become Format32bppRgb,
        /// Rgb24 becomes Format24bppRgb, and any other value yields PixelFormat.Undefined.
        /// </summary>
        private static PixelFormat FromNative(DkDrawApi.PixelFormat pixf)
        {
            switch (pixf)
            {
                case DkDrawApi.PixelFormat.Argb32:
                case DkDrawApi.PixelFormat.Bgra32:
                case DkDrawApi.PixelFormat.Rgba32:
                    return PixelFormat.Format32bppRgb;
                case DkDrawApi.PixelFormat.Rgb24:
                    return PixelFormat.Format24bppRgb;
                default:
                    return PixelFormat.Undefined;
            }
        }

        public static DkDrawApi.Image ToNative(Bitmap bitmap)
        {
            // The buffer holds four bytes per pixel in row-major order as R, G, B, A, matching the
            // Rgba32 tag passed below; a 2x3 bitmap needs 24 bytes, and pixel (1,2) starts at
            // (2*2+1)*4 = 20.
            byte[] ibuf = new byte[(bitmap.Width * bitmap.Height * 4)];
            int idx = 0;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color pxc = bitmap.GetPixel(x, y);
                    ibuf[idx] = pxc.R;
                    ibuf[idx+1] = pxc.G;
                    ibuf[idx+2] = pxc.B;
                    ibuf[idx+3] = pxc.A;
                    idx+=4;
                }
            }
            return new DkDrawApi.Image(ibuf, (uint)bitmap.Width, (uint)bitmap.Height, DkDrawApi.PixelFormat.Rgba32);
        }

        public static Bitmap FromNative(DkDrawApi.Image image)
        {
            uint w = image.width();
            uint h = image.height();
            PixelFormat pixf = FromNative(image.format());

            // The bitmap's format comes from the native format, but each pixel is read back
            // through rgba(x, y), so this loop does not depend on the native byte layout.
            Bitmap b = new Bitmap((int)w, (int)h, pixf);
            for (uint y = 0; y < h; y++)
            {
                for (uint x = 0; x < w; x++)
                {
                    DkDrawApi.RGBA rgba = image.rgba(x, y);
                    byte a = rgba.alphaAsUInt();
                    byte r = rgba.redAsUInt();
                    byte g = rgba.greenAsUInt();
                    byte bb = rgba.blueAsUInt();
                    b.SetPixel((int)x, (int)y, Color.FromArgb(r, g, bb));
                }
            }
            return b;
        }
    }

    public class ImageServiceImpl : ImageService
    {
        private static ImageServiceImpl _instance = new ImageServiceImpl();
        public event EventHandler<TranslateImageEA> TranlateImage;

        public class TranslateImageEA : EventArgs
        {
            public Bitmap Bitmap { get; set; }
        }

        public override DkDrawApi.Image createLineTypeImage(int lineTypeIndex)
        {
            return Convert.ToNative(StrakonLinetypeImages.GetLinetypeImage(lineTypeIndex));
        }

        public override void translateImage(DkDrawApi.Image image)
        {
            // Conversion runs before the null check, so it happens even with no subscribers; the
            // bitmap reaches callers only through the TranlateImage event.
            Bitmap bitmap = Convert.FromNative(image);
            if (TranlateImage != null)
                TranlateImage(this, new TranslateImageEA
                                        {
                                            Bitmap = bitmap,
                                        });
        }

        public static void Initialize()
        {
            ImageService.setInstance(_instance);
        }
    }
}
