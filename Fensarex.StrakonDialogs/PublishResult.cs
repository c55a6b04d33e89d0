namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// What the host does after the modal cube closed (see Exports.ShowCubeDialogModal).
    /// </summary>
    public enum PublishResult
    {
        NotSet,
        Handled,
        InsertView,
        InsertImage,
        InsertSketch
    }
}
