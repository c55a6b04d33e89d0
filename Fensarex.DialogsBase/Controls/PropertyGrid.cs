namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// The property grid of the Fensarex dialogs, base of PropertiesGrid.
	/// </summary>
	public class PropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
	{
	}
}
