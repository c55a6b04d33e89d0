namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Extra behaviour that a grid dialog gets by its dialog id (see DataGridDialog.ShowDialog).
    /// </summary>
    public interface IControllerAddOn
    {
        void Attach(DataGridDialogController controller);
    }
}
