/*
 * Delegate signature for handlers of the selection's Changed event.
 */
namespace Fensarex.Grape
{
	public delegate void SelectionChangedEventHandler (object sender, SelectionChangedEventArgs args);
}
