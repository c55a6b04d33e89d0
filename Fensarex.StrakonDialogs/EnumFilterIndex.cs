namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// The 1-based position of a filter in a file dialog's filter list.
    /// </summary>
    public enum EnumFilterIndex
    {
        Set = 1
    }
}
