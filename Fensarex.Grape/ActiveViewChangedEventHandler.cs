/*
 * Delegate signature for handlers of the editor's ActiveViewChanged event.
 */
namespace Fensarex.Grape
{
	public delegate void ActiveViewChangedEventHandler (object sender, ActiveViewChangedEventArgs args);
}
