/*
 * Casts two ints to icon enums, fetches the magenta-keyed bitmap, and returns its GDI handle, or
 * zero if none.
 */
using System;

using Fensarex.Imagery;

namespace Fensarex.Imagery
{
    public static class Exports
    {
        public static IntPtr GetBitmap(int imageSize, int imageId)
        {
            var bmp = Images.GetIconWithTransparencyConvertedToMagenta((IconSize)imageSize, (IconId)imageId);
            return bmp == null ? IntPtr.Zero : bmp.GetHbitmap();
        }

    }
}
