namespace Fensarex.DialogsBase.PropertiesDialog{
	/// <summary>
	/// A field that can show another value instead of its own.
	/// </summary>
	public interface IFieldWithOptionalDisplayedValue{
		/// <summary>
		/// Option to use the other value:
		/// if 0 use 'Value else use 'DisplayedValues
		/// </summary>
		int DisplayedValueOption { get; set; }
	}
}
