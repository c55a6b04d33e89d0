/*
 * Delegate signature for handlers of a view's Invalidated event.
 */
namespace Fensarex.Grape
{
	public delegate void InvalidatedEventHandler (object sender, InvalidatedEventArgs args);
}
