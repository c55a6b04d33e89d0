/*
 * Maps each MiscImageId to the MiscImages bitmap of the same name, with a single switch that has
 * one case per member. Ids that match no case give null. There is no caching and no placeholder
 * fallback here, so Images.GetImage passes on whatever this returns, including null.
 */
using System.Drawing;

namespace Fensarex.Imagery
{
  public static class MiscImageIdResolver
  {
    /// <summary>
    /// Placeholder is only one case among the others: an unmapped id does not fall back to it.
    /// </summary>
    public static Bitmap GetBitmap(MiscImageId id)
    {
      switch (id)
      {
        case MiscImageId.AdditionalProgramsFav: return MiscImages.AdditionalProgramsFav;
        case MiscImageId.BuildInPartsFav: return MiscImages.BuildInPartsFav;
        case MiscImageId.CirclesFav: return MiscImages.CirclesFav;
        case MiscImageId.ColumnsFav: return MiscImages.ColumnsFav;
        case MiscImageId.CubeElementsFav: return MiscImages.CubeElementsFav;
        case MiscImageId.CutoutsFav: return MiscImages.CutoutsFav;
        case MiscImageId.CuttingLineFav: return MiscImages.CuttingLineFav;
        case MiscImageId.DatumLevelsFav: return MiscImages.DatumLevelsFav;
        case MiscImageId.DetailsFav: return MiscImages.DetailsFav;
        case MiscImageId.DimensionsFav: return MiscImages.DimensionsFav;
        case MiscImageId.DoorsFav: return MiscImages.DoorsFav;
        case MiscImageId.HatchColorAreasFav: return MiscImages.HatchColorAreasFav;
        case MiscImageId.LinesFav: return MiscImages.LinesFav;
        // The logo and product images sit among the favourites entries; case order does not affect
        // the result.
        case MiscImageId.LogoFensarex: return MiscImages.LogoFensarex;
        case MiscImageId.LogoFensarexSmall: return MiscImages.LogoFensarexSmall;
        case MiscImageId.LogoReforce: return MiscImages.LogoReforce;
        case MiscImageId.MacrosFav: return MiscImages.MacrosFav;
        case MiscImageId.OpeningsFav: return MiscImages.OpeningsFav;
        case MiscImageId.Placeholder: return MiscImages.Placeholder;
        case MiscImageId.RectanglesFav: return MiscImages.RectanglesFav;
        case MiscImageId.ReinforcementDerivationFav: return MiscImages.ReinforcementDerivationFav;
        case MiscImageId.SlabFav: return MiscImages.SlabFav;
        case MiscImageId.StandardFav: return MiscImages.StandardFav;
        case MiscImageId.Strakon48x48: return MiscImages.Strakon48x48;
        case MiscImageId.StrakonInfo: return MiscImages.StrakonInfo;
        case MiscImageId.SymbolsFav: return MiscImages.SymbolsFav;
        case MiscImageId.TextsFav: return MiscImages.TextsFav;
        case MiscImageId.WallsFav: return MiscImages.WallsFav;
        case MiscImageId.WindowsFav: return MiscImages.WindowsFav;
        // Reached by a number cast to MiscImageId that matches no listed member, and also by any
        // member that has no case of its own.
        default: return null;
      }
    }
  }
}
