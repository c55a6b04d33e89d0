namespace Fensarex.DialogsBase.PropertiesDialog {
    /// <summary>
    /// Defines the style of dialog.
    /// </summary>
    public enum PropertiesDialogStyle {
        /// <summary>
        /// Standard fields only.
        /// </summary>
        Pure,
        /// <summary>
        /// No OK or Cancel buttons.
        /// </summary>
        Minimal,
        /// <summary>
        /// Image box on the left side of the dialog.
        /// </summary>
        WithImageBox,
        /// <summary>
        /// Image box and large preview on the left side of the dialog.
        /// </summary>
        WithImageBoxAndPreview,
        /// <summary>
        /// Tree at the left side of the dialog.
        /// </summary>
        WithTree,
		/// <summary>
		/// Tree with checkboxes at the left side of the dialog.
		/// </summary>
		WithTreeAndCheckBoxes
	}
}
