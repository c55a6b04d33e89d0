namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// The bar a sha part is chosen for, as the host numbers it (see Exports.ShowSahPartsDialog).
    /// </summary>
    public enum ShaPartKind
    {
        ConnectingBar = 1,
        CouplingBar = 2,
        EndAnchorageBar = 3
    }
}
