namespace Fensarex.StrakonInterfaces
{
    using System;

    /// <summary>
    /// Functions to manipulate editors.
    /// </summary>
    public interface IEditor
    {
        /// <summary>
        /// Launch the Strakon view with editor.
        /// </summary>
        /// <param name="editor">The editor.</param>
        void ShowDialog(IntPtr editor);

        /// <summary>
        /// Show the Strakon view modal.
        /// </summary>
        /// <param name="editor">The editor.</param>
        /// <param name="zoomAll">Zoom to all data?</param>
        /// <returns>Modal result.</returns>
        int ShowDialogModal(IntPtr editor, bool zoomAll);

        /// <summary>
        /// Show the existing Strakon View.
        /// </summary>
        void ShowExistingDialog();

        /// <summary>
        /// Set an existing view to a new editor and an optional mode.
        /// </summary>
        /// <param name="editor">The editor.</param>
        /// <param name="mode">The mode.</param>
        void SetEditorOfDialog(IntPtr editor, int mode);

        /// <summary>
        /// Close the view.
        /// </summary>
        void CloseDialog();

        /// <summary>
        /// Hide if the view is a non modal dialog.
        /// </summary>
        /// <param name="hide">Show or hide.</param>
        void HideExistingNonModalDialog(bool hide);
    }
}
