/*
 * Pushes a zoom window tool; the command stays pushed until that tool is done.
 */
namespace Fensarex.Grape
{
    [Command("ZoomWindow", Shortcut="Ctrl+W")]
    public class ZoomWindowCommand : AbstractToolCommand
    {
        protected override ITool CreateTool()
        {
            return new ZoomWindowTool(Editor);
        }
    }
}
