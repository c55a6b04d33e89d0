namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Gives the size of the grid cell in column xCell and row yCell, so that a cell image fills it.
    /// </summary>
    public delegate bool GetImageBorderDelegate(int xCell, int yCell, out int width, out int height);
}
