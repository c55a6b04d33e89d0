/*
 * Loads bitmaps by size and id and keeps them in static caches, so each size and id pair is
 * resolved only once per process. The typed per-size overloads cast their id to IconId and pass
 * through the cached GetIcon, while help and misc images go straight to their resolvers with no
 * caching. GetIcons builds a 32-bit ImageList and an id-to-index map outside the caches. A second
 * cache holds copies in which low-alpha pixels are replaced by magenta.
 */
using Fensarex.Util;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.Imagery
{
  public static class Images
  {
    /// <summary>
    /// Keyed by size and id together. A null result is stored too, so an icon with no art is not
    /// looked up again.
    /// </summary>
    private static Dictionary<Pair<IconSize, IconId>, Bitmap> _iconCache =
      new Dictionary<Pair<IconSize, IconId>, Bitmap>();

    private static Dictionary<Pair<IconSize, IconId>, Bitmap> _convertedIconsCache =
      new Dictionary<Pair<IconSize, IconId>, Bitmap>();

    public static Bitmap GetIcon(IconSize size, IconId id)
    {
      Pair<IconSize, IconId> key = new Pair<IconSize, IconId>(size, id);

      Bitmap bitmap;

      if (!_iconCache.TryGetValue(key, out bitmap))
      {
        bitmap = IconIdResolver.GetBitmap(size, id);

        // Only 32x32 and 40x40 fall back to the placeholder here, so other sizes can return and
        // cache null.
        if (bitmap == null && (size == IconSize.Size32X32 || size == IconSize.Size40X40))
          bitmap = IconIdResolver.GetBitmap(size, IconId.Placeholder);

        _iconCache[key] = bitmap;
      }

      return bitmap;
    }

    /// <summary>
    /// The cast keeps the numeric value, so each IconId12X12 member becomes the IconId with the
    /// same number.
    /// </summary>
    public static Bitmap GetIcon(IconId12X12 id)
    {
      // Most 12x12 names the dialogs use have no art in the tree: a blank placeholder.
      return GetIcon(IconSize.Size12X12, (IconId)id) ?? GetIcon(IconSize.Size12X12, IconId.Placeholder);
    }

    public static Bitmap GetIcon(IconId16X16 id)
    {
      // The names added for the dialogs (from 100000 up) have no art in the tree: a blank placeholder.
      return GetIcon(IconSize.Size16X16, (IconId)id) ?? GetIcon(IconSize.Size16X16, IconId.Placeholder);
    }

    /// <summary>
    /// No placeholder fallback at this size, so the result can be null.
    /// </summary>
    public static Bitmap GetIcon(IconId20X20 id)
    {
      return GetIcon(IconSize.Size20X20, (IconId)id);
    }

    /// <summary>
    /// A missing 32x32 icon still yields the placeholder through the fallback inside GetIcon.
    /// </summary>
    public static Bitmap GetIcon(IconId32X32 id)
    {
      return GetIcon(IconSize.Size32X32, (IconId)id);
    }

    public static Bitmap GetImage(HelpImageId id)
    {
      return HelpImageIdResolver.GetBitmap(id);
    }

    public static Bitmap GetImage(MiscImageId id)
    {
      return MiscImageIdResolver.GetBitmap(id);
    }

    /// <summary>
    /// Reads the resolver directly, not the caches. A repeated id is added once. An id that has
    /// neither art nor a placeholder gets no entry in indexDict.
    /// </summary>
    public static ImageList GetIcons(IconSize size, IEnumerable<IconId> iconIds, out Dictionary<IconId, int> indexDict)
    {
      ImageList result = new ImageList();

      result.ColorDepth = ColorDepth.Depth32Bit;

      indexDict = new Dictionary<IconId, int>();

      foreach (IconId id in iconIds)
      {
        if (!indexDict.ContainsKey(id))
        {
          Bitmap bitmap = IconIdResolver.GetBitmap(size, id);

          if (bitmap == null)
            bitmap = IconIdResolver.GetBitmap(size, IconId.Placeholder);

          if (bitmap != null)
          {
            // The index is the count before the add, so the third distinct id gets index 2.
            int index = result.Images.Count;

            // ImageSize is taken from the first bitmap only.
            if (index == 0)
              result.ImageSize = bitmap.Size;

            result.Images.Add(bitmap);

            indexDict[id] = index;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Uses the same fallback rule as GetIcon, but its own cache, because it stores converted
    /// copies rather than the resolver's bitmaps.
    /// </summary>
    internal static Bitmap GetIconWithTransparencyConvertedToMagenta(IconSize size, IconId id)
    {
      Pair<IconSize, IconId> key = new Pair<IconSize, IconId>(size, id);

      Bitmap bitmap;

      if (!_convertedIconsCache.TryGetValue(key, out bitmap))
      {
        bitmap = IconIdResolver.GetBitmap(size, id);

        if (bitmap == null && (size == IconSize.Size32X32 || size == IconSize.Size40X40))
          bitmap = IconIdResolver.GetBitmap(size, IconId.Placeholder);

        if (bitmap != null)
          bitmap = ConvertTransparencyToMagenta(bitmap);

        _convertedIconsCache[key] = bitmap;
      }

      return bitmap;
    }

    private static Bitmap ConvertTransparencyToMagenta(Bitmap bitmap)
    {
      const int threshold = 128;

      // Format32bppRgb has no alpha, so the pixels that are kept become fully opaque.
      var converted = new Bitmap(bitmap.Width, bitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

      for (int x = 0; x < bitmap.Width; x++)
      {
        for (int y = 0; y < bitmap.Height; y++)
        {
          Color color = bitmap.GetPixel(x, y);
          // Alpha 129 keeps the colour, while alpha 128 or below becomes magenta.
          if (color.A > threshold)
            converted.SetPixel(x, y, color);
          else
            converted.SetPixel(x, y, Color.Magenta);
        }
      }

      return converted;
    }
  }
}
