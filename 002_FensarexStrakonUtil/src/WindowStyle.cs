namespace Fensarex.StrakonUtil
{
    /// <summary>
    /// Values run contiguously from 0 to 4, with zero as the default normal window.
    /// </summary>
    public enum WindowStyle
    {
        NormalWindow = 0,
        SmallWindow = 1,
        MinimalWindow = 2,
        BorderlessWindow = 3,
        RibbonWindow = 4
    }
}
