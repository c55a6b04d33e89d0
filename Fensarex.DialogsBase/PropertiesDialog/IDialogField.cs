/*
 * Dialog field that shows a dialog, offers an event-handler target and has an editable switch.
 */
namespace Fensarex.DialogsBase.PropertiesDialog {
    public interface IDialogField {
        void ShowDialog();
        void Target(object sender, System.EventArgs e);
        bool Editable { get; set; }
    }
}
