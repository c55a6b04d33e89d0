namespace Fensarex.Imagery
{
    /// <summary>
    /// Values come from position: Size20X20 = 0, Size32X32 = 1, Size16X16 = 2, Size12X12 = 3. They
    /// are not ordered by pixel size, and the default value is Size20X20.
    /// </summary>
    public enum IconSize
    {
        Size20X20, 
        Size32X32, 
        Size16X16,
        Size12X12,
        Size40X40,
        Size24x24,
        small,
        medium,
        xl,
        Size24 = Size24x24,
        Size16x16 = Size16X16,
        Size16 = Size16X16,
        Small16 = Size16X16,
        large16 = Size16X16,
        Large20 = Size20X20,
        _12x12 = Size12X12,
        Small = Size16X16,
        Normal = Size20X20,
        Large = Size32X32,
        // The in-place buttons of the property grid: a 16 px icon, as their paint code centres it.
        Standard = Size16X16
    }
}
