namespace Fensarex.DialogsBase.PropertiesDialog {
	/// <summary>
	/// Represents the reason why a field should be updated.
	/// </summary>
	public enum PropertiesUpdateReason {
		/// <summary>
		/// Initializing field for the first time.
		/// </summary>
		Initialize,
		/// <summary>
		/// Updating field for some reason, e.g. after another field has been changed.
		/// </summary>
		Change,
		/// <summary>
		/// No updating necessary.
		/// </summary>
		NotUpdate,
	}
}
