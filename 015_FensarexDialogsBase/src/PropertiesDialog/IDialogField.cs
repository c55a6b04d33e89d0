namespace Fensarex.DialogsBase.PropertiesDialog {
    /// <summary>
    /// A field that opens its own dialog.
    /// </summary>
    public interface IDialogField {
        void ShowDialog();
        bool Editable { get; set; }
    }
}
