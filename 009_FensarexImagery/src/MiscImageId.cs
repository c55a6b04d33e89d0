namespace Fensarex.Imagery
{
    /// <summary>
    /// These members have no explicit values, so each one's value is its position counting from 0
    /// (AdditionalProgramsFav = 0, BuildInPartsFav = 1, and so on). Inserting or removing a member
    /// shifts the value of every member after it, so add new images at the end.
    /// </summary>
    public enum MiscImageId
    {
        AdditionalProgramsFav,
        BuildInPartsFav,
        CirclesFav,
        ColumnsFav,
        CubeElementsFav,
        CutoutsFav,
        CuttingLineFav,
        DatumLevelsFav,
        DetailsFav,
        DimensionsFav,
        DoorsFav,
        HatchColorAreasFav,
        LinesFav,
        LogoFensarex,
        LogoFensarexSmall,
        LogoReforce,
        MacrosFav,
        OpeningsFav,
        Placeholder,
        RectanglesFav,
        ReinforcementDerivationFav,
        SlabFav,
        StandardFav,
        Strakon48x48,
        StrakonInfo,
        SymbolsFav,
        TextsFav,
        WallsFav,
        WindowsFav
    }
}
