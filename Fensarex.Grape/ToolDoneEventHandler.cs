/*
 * Delegate signature for handlers of the editor's ToolDone event.
 */
namespace Fensarex.Grape
{
	public delegate void ToolDoneEventHandler (object sender, ToolDoneEventArgs args);
}
