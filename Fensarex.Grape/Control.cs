/*
 * Both commands only pop the active tool, so Esc and Enter behave the same here; the editor falls
 * back to select mode when the stack empties.
 */
namespace Fensarex.Grape
{
    [Command("Cancel", Shortcut="Esc")]
    public class CancelCommand : AbstractCommand
    {
        public override void Execute()
        {
            Editor.PopTool();
        }
    }

    [Command("Finish", Shortcut="Enter")]
    public class FinishCommand : AbstractCommand
    {
        public override void Execute()
        {
            Editor.PopTool();
        }
    }

}
